/*
 * Finishes laying out the main form: configures city and general value fields, which start
 * disabled and cap input through Maximum, then adds them and other controls to the form and
 * completes initialization.
 */
namespace 新三國修改器 {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class MainForm : Form {
		Label label6;
		Label label7;
		NumericUpDown PopulationValue;
		NumericUpDown MoneyValue;
		NumericUpDown FeelingsOfTheCitizenryValue;
		NumericUpDown DevelopmentValue;
		NumericUpDown DefenseValue;
		NumericUpDown ArmNumberValue;
		Button FindGeneralButton;
		NumericUpDown GArmNumberValue;
		Button FindBuildingButton;
		Button ArmLevel;
		Button button1;
		Label label22;
		NumericUpDown ExpValue;
		ComboBox GovernmentPostSelect;
		NumericUpDown NewExpValue;
		

		#region Form Code
		/// <summary>
		/// Uses controls such as BuildingValueMax and label5 that are created outside this method,
		/// and calls EndInit and ResumeLayout, so it must run after they exist.
		/// </summary>
		void FinishInitializeComponent() {
			//
			// label6
			//
			this.label6.Enabled = false;
			this.label6.Location = new System.Drawing.Point(616, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 23);
			this.label6.TabIndex = 81;
			this.label6.Tag = "Save";
			this.label6.Text = "防禦";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label7
			//
			this.label7.Enabled = false;
			this.label7.Location = new System.Drawing.Point(616, 216);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 23);
			this.label7.TabIndex = 82;
			this.label7.Tag = "Save";
			this.label7.Text = "預備兵";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// PopulationValue
			// 
			this.PopulationValue.ContextMenu = BuildingValueMax;
			this.PopulationValue.Enabled = false;
			this.PopulationValue.Location = new System.Drawing.Point(656, 56);
			this.PopulationValue.Maximum = new Decimal(new int[] {
																	 9999999,
																	 0,
																	 0,
																	 0});
			this.PopulationValue.Name = "PopulationValue";
			this.PopulationValue.Size = new System.Drawing.Size(64, 22);
			this.PopulationValue.TabIndex = 83;
			this.PopulationValue.Tag = "Save";
			this.PopulationValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.PopulationValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// MoneyValue
			//
			this.MoneyValue.ContextMenu = BuildingValueMax;
			this.MoneyValue.Enabled = false;
			this.MoneyValue.Location = new System.Drawing.Point(656, 88);
			this.MoneyValue.Maximum = new Decimal(new int[] {
																9999999,
																0,
																0,
																0});
			this.MoneyValue.Name = "MoneyValue";
			this.MoneyValue.Size = new System.Drawing.Size(64, 22);
			this.MoneyValue.TabIndex = 85;
			this.MoneyValue.Tag = "Save";
			this.MoneyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.MoneyValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// FeelingsOfTheCitizenryValue
			//
			this.FeelingsOfTheCitizenryValue.ContextMenu = BuildingValueMax;
			this.FeelingsOfTheCitizenryValue.Enabled = false;
			this.FeelingsOfTheCitizenryValue.Location = new System.Drawing.Point(656, 120);
			this.FeelingsOfTheCitizenryValue.Maximum = new Decimal(new int[] {
																				 999,
																				 0,
																				 0,
																				 0});
			this.FeelingsOfTheCitizenryValue.Name = "FeelingsOfTheCitizenryValue";
			this.FeelingsOfTheCitizenryValue.Size = new System.Drawing.Size(64, 22);
			this.FeelingsOfTheCitizenryValue.TabIndex = 86;
			this.FeelingsOfTheCitizenryValue.Tag = "Save";
			this.FeelingsOfTheCitizenryValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.FeelingsOfTheCitizenryValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// DevelopmentValue
			//
			this.DevelopmentValue.ContextMenu = BuildingValueMax;
			this.DevelopmentValue.Enabled = false;
			this.DevelopmentValue.Location = new System.Drawing.Point(656, 152);
			this.DevelopmentValue.Maximum = new Decimal(new int[] {
																	  999,
																	  0,
																	  0,
																	  0});
			this.DevelopmentValue.Name = "DevelopmentValue";
			this.DevelopmentValue.Size = new System.Drawing.Size(64, 22);
			this.DevelopmentValue.TabIndex = 87;
			this.DevelopmentValue.Tag = "Save";
			this.DevelopmentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.DevelopmentValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// DefenseValue
			//
			this.DefenseValue.ContextMenu = BuildingValueMax;
			this.DefenseValue.Enabled = false;
			this.DefenseValue.Location = new System.Drawing.Point(656, 184);
			this.DefenseValue.Maximum = new Decimal(new int[] {
																  999,
																  0,
																  0,
																  0});
			this.DefenseValue.Name = "DefenseValue";
			this.DefenseValue.Size = new System.Drawing.Size(64, 22);
			this.DefenseValue.TabIndex = 88;
			this.DefenseValue.Tag = "Save";
			this.DefenseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.DefenseValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// ArmNumberValue
			//
			this.ArmNumberValue.ContextMenu = BuildingValueMax;
			this.ArmNumberValue.Enabled = false;
			this.ArmNumberValue.Location = new System.Drawing.Point(672, 216);
			this.ArmNumberValue.Maximum = new Decimal(new int[] {
																	5000,
																	0,
																	0,
																	0});
			this.ArmNumberValue.Name = "ArmNumberValue";
			this.ArmNumberValue.Size = new System.Drawing.Size(48, 22);
			this.ArmNumberValue.TabIndex = 89;
			this.ArmNumberValue.Tag = "Save";
			this.ArmNumberValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.ArmNumberValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// FindGeneralButton
			//
			this.FindGeneralButton.Enabled = false;
			this.FindGeneralButton.Location = new System.Drawing.Point(232, 248);
			this.FindGeneralButton.Name = "FindGeneralButton";
			this.FindGeneralButton.Size = new System.Drawing.Size(72, 22);
			this.FindGeneralButton.TabIndex = 90;
			this.FindGeneralButton.Tag = "Save";
			this.FindGeneralButton.Text = "尋找";
			this.FindGeneralButton.Click += new System.EventHandler(this.FindGeneralButton_Click);
			//
			// GArmNumberValue
			//
			this.GArmNumberValue.Enabled = false;
			this.GArmNumberValue.Location = new System.Drawing.Point(360, 191);
			this.GArmNumberValue.Maximum = new Decimal(new int[] {
																	 200,
																	 0,
																	 0,
																	 0});
			this.GArmNumberValue.Name = "GArmNumberValue";
			this.GArmNumberValue.Size = new System.Drawing.Size(48, 22);
			this.GArmNumberValue.TabIndex = 92;
			this.GArmNumberValue.Tag = "Save";
			this.GArmNumberValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.GArmNumberValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);
			//
			// FindBuildingButton
			//
			this.FindBuildingButton.Enabled = false;
			this.FindBuildingButton.Location = new System.Drawing.Point(536, 248);
			this.FindBuildingButton.Name = "FindBuildingButton";
			this.FindBuildingButton.Size = new System.Drawing.Size(72, 22);
			this.FindBuildingButton.TabIndex = 91;
			this.FindBuildingButton.Tag = "Save";
			this.FindBuildingButton.Text = "尋找";
			this.FindBuildingButton.Click += new System.EventHandler(this.FindBuildingButton_Click);
			//
			// ArmLevel
			//
			this.ArmLevel.Enabled = false;
			this.ArmLevel.Location = new System.Drawing.Point(152, 80);
			this.ArmLevel.Name = "ArmLevel";
			this.ArmLevel.Size = new System.Drawing.Size(80, 40);
			this.ArmLevel.TabIndex = 93;
			this.ArmLevel.Tag = "All";
			this.ArmLevel.Text = "所選兵種升到10級";
			//
			// button1
			//
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(168, 40);
			this.button1.Name = "button1";
			this.button1.TabIndex = 94;
			this.button1.Tag = "Save";
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// label22
			//
			this.label22.Enabled = false;
			this.label22.Location = new System.Drawing.Point(312, 218);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(32, 23);
			this.label22.TabIndex = 95;
			this.label22.Tag = "Save";
			this.label22.Text = "經驗";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ExpValue
			//
			this.ExpValue.Enabled = false;
			this.ExpValue.Location = new System.Drawing.Point(352, 218);
			this.ExpValue.Maximum = new Decimal(new int[] {
															  9999999,
															  0,
															  0,
															  0});
			this.ExpValue.Name = "ExpValue";
			this.ExpValue.Size = new System.Drawing.Size(56, 22);
			this.ExpValue.TabIndex = 96;
			this.ExpValue.Tag = "Save";
			this.ExpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.ExpValue.Validating += new System.ComponentModel.CancelEventHandler(this.Value_Validating);

			//
			// GovernmentPostSelect
			//
			this.GovernmentPostSelect.Enabled = false;
			this.GovernmentPostSelect.Location = new System.Drawing.Point(312, 245);
			this.GovernmentPostSelect.Name = "GovernmentPostSelect";
			this.GovernmentPostSelect.Size = new System.Drawing.Size(96, 20);
			this.GovernmentPostSelect.TabIndex = 97;
			this.GovernmentPostSelect.Tag = "Save";
			//
			// NewExpValue
			//
			this.NewExpValue.Enabled = false;
			this.NewExpValue.Location = new System.Drawing.Point(72, 176);
			this.NewExpValue.Maximum = new Decimal(new int[] {
																  9999999,
																  0,
																  0,
																  0});
			this.NewExpValue.Name = "NewExpValue";
			this.NewExpValue.Size = new System.Drawing.Size(56, 22);
			this.NewExpValue.TabIndex = 98;
			this.NewExpValue.Tag = "New";
			this.NewExpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			//
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(738, 627);
			this.Controls.Add(this.NewExpValue);
			this.Controls.Add(this.GovernmentPostSelect);
			this.Controls.Add(this.ExpValue);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.ArmLevel);
			this.Controls.Add(this.GArmNumberValue);
			this.Controls.Add(this.FindBuildingButton);
			this.Controls.Add(this.FindGeneralButton);
			this.Controls.Add(this.ArmNumberValue);
			this.Controls.Add(this.DefenseValue);
			this.Controls.Add(this.DevelopmentValue);
			this.Controls.Add(this.FeelingsOfTheCitizenryValue);
			this.Controls.Add(this.MoneyValue);
			this.Controls.Add(this.PopulationValue);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.AllBuildingList);
			this.Controls.Add(this.SaveChange);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.Sex);
			this.Controls.Add(this.Item3Change);
			this.Controls.Add(this.Item2Change);
			this.Controls.Add(this.Item1Change);
			this.Controls.Add(this.Item3);
			this.Controls.Add(this.Item2);
			this.Controls.Add(this.Item1);
			this.Controls.Add(this.Arm);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.mSP);
			this.Controls.Add(this.pSP);
			this.Controls.Add(this.mHP);
			this.Controls.Add(this.pHP);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.ExploitValue);
			this.Controls.Add(this.MoraleValue);
			this.Controls.Add(this.FidelityValue);
			this.Controls.Add(this.IntelligenceValue);
			this.Controls.Add(this.ForceValue);
			this.Controls.Add(this.AllGeneralList);
			this.Controls.Add(this.TypeChange);
			this.Controls.Add(this.NewExploitValue);
			this.Controls.Add(this.NewIntelligenceValue);
			this.Controls.Add(this.NewForceValue);
			this.Controls.Add(this.NewChange);
			this.Controls.Add(this.AllSuperbFeat);
			this.Controls.Add(this.AllConstitute);
			this.Controls.Add(this.AllArray);
			this.Controls.Add(this.AllArm);
			this.Controls.Add(this.AllCounselor);
			this.Controls.Add(this.AllSkill);
			this.Controls.Add(this.NewExploit);
			this.Controls.Add(this.NewExp);
			this.Controls.Add(this.NewIntelligence);
			this.Controls.Add(this.NewForce);
			this.Controls.Add(this.NewName);
			this.Controls.Add(this.Find);
			this.Controls.Add(this.SavePathTextBox);
			this.Controls.Add(this.SavePathLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "三國群英傳五存檔修改器";
			((System.ComponentModel.ISupportInitialize)(this.NewForceValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NewIntelligenceValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NewExploitValue)).EndInit();
			this.TypeChange.ResumeLayout(false);
			this.ArmPage.ResumeLayout(false);
			this.ArrayPage.ResumeLayout(false);
			this.SkillPage1.ResumeLayout(false);
			this.SkillPage2.ResumeLayout(false);
			this.ConstitutePage.ResumeLayout(false);
			this.CounselorPage.ResumeLayout(false);
			this.SuperbFeatPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BowValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FanValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpearValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KnifeValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SwordValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ForceValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IntelligenceValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FidelityValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MoraleValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExploitValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PopulationValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MoneyValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FeelingsOfTheCitizenryValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DevelopmentValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DefenseValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ArmNumberValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GArmNumberValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExpValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NewExpValue)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
