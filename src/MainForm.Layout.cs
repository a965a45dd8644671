/*
 * Builds the window in code: reflection creates every component field and names it after its
 * field, then each control gets fixed pixel bounds and the next tab index. Controls tagged "Save"
 * or "New" start disabled until a save is read, while untagged ones such as the path box and
 * browse button stay usable. The field tables are then built and the value controls hooked for
 * validation.
 */
namespace 新三國修改器 {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	public partial class MainForm : Form {
		Label label1, label2, label3, label4, label5, label8, label9, label10, label11, label13, label14, label15, label16, label17, label18, label19, label20, label21;
		Label SavePathLabel, NewForce, NewIntelligence, NewExp, NewExploit;
		NumericUpDown ForceValue, IntelligenceValue, FidelityValue, MoraleValue, ExploitValue, BowValue, FanValue, SpearValue, KnifeValue, SwordValue;
		NumericUpDown NewForceValue, NewIntelligenceValue, NewExploitValue;
		TextBox SavePathTextBox, NewName, pHP, mHP, pSP, mSP, Item1, Item2, Item3;
		ComboBox AllGeneralList, AllBuildingList, Arm, Sex;
		Button Find, SaveChange, NewChange, Item1Change, Item2Change, Item3Change, AllArm, AllArray, AllSkill, AllConstitute, AllCounselor, AllSuperbFeat;
		TabControl TypeChange;
		TabPage ArmPage, ArrayPage, SkillPage1, SkillPage2, ConstitutePage, CounselorPage, SuperbFeatPage;
		MainMenu mainMenu1;
		ContextMenu BuildingValueMax, ItemMenu;
		/// <summary>
		/// One check list per tab page, made in the page loop; the reflection pass skips it since
		/// an array is no component.
		/// </summary>
		CheckedListBox[] Lists = new CheckedListBox[7];
		int tabIndex;

		public MainForm() {
			InitializeComponent();
		}

		[STAThread]
		static void Main() {
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Builds labels from a word and a running number: Numbered(word, 33, 32) gives word33
		/// through word64, as the second skill page uses.
		/// </summary>
		static string[] Numbered(string word, int first, int count) {
			return Enumerable.Range(first, count).Select(n => word + n).ToArray();
		}

		// Sets what every control of the layout has: text, place, tab order, and the Tag that a read save enables.
		T Place<T>(T c, string text, int x, int y, int width, int height, string tag = "Save") where T : Control {
			c.Bounds = new Rectangle(x, y, width, height);
			if (text != null) c.Text = text;
			c.TabIndex = this.tabIndex++;
			c.Tag = tag;
			// Only untagged controls start enabled; EnableTagged turns the rest on after a read.
			c.Enabled = tag == null;
			if (c is Label label) {
				label.TextAlign = ContentAlignment.MiddleRight;
				label.Padding = new Padding(0, 0, 3, 0); // Mono draws right-aligned text a little past the edge
			}
			return c;
		}

		/// <summary>
		/// A right-aligned number box of fixed 56×22 size whose upper bound is maximum.
		/// </summary>
		NumericUpDown Number(NumericUpDown n, int x, int y, int maximum, string tag = "Save") {
			Place(n, null, x, y, 56, 22, tag).Maximum = maximum;
			n.TextAlign = HorizontalAlignment.Right;
			return n;
		}

		void InitializeComponent() {
			// Every control and menu field is created here and named after its field, as the designer names them.
			foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (typeof(Component).IsAssignableFrom(f.FieldType)) {
					object c = Activator.CreateInstance(f.FieldType);
					f.SetValue(this, c);
					if (c is Control control) control.Name = f.Name;
					if (c is ISupportInitialize initialize) initialize.BeginInit();
					// Under Mono the edit box of a NumericUpDown lies under its spin buttons, which hide right-aligned digits.
					if (c is NumericUpDown number) number.Controls.OfType<TextBox>().First().BringToFront();
				}
			this.TypeChange.SuspendLayout();
			TabPage[] pages = { ArmPage, ArrayPage, SkillPage1, SkillPage2, ConstitutePage, CounselorPage, SuperbFeatPage };
			foreach (TabPage page in pages) page.SuspendLayout();
			// The layout keeps its own sizes whatever the default font is: a scaled button under Mono drops its text.
			this.AutoScaleMode = AutoScaleMode.None;
			this.SuspendLayout();
			//
			// top row and the new general
			//
			Place(SavePathLabel, "存檔路徑", 8, 8, 64, 23, null);
			Place(SavePathTextBox, null, 72, 8, 552, 22, null);
			Place(Find, "瀏覽...", 632, 8, 96, 23, null).Click += new EventHandler(this.Find_Click);
			Place(label4, "姓名", 8, 80, 64, 23, "New");
			Place(NewName, null, 72, 80, 56, 22, "New").MaxLength = 5;
			Place(NewForce, "武力", 8, 104, 64, 23, "New");
			Number(NewForceValue, 72, 104, 999, "New");
			Place(NewIntelligence, "智力", 8, 128, 64, 23, "New");
			Number(NewIntelligenceValue, 72, 128, 999, "New");
			Place(NewExploit, "功績", 8, 152, 64, 23, "New");
			Number(NewExploitValue, 72, 152, 9999999, "New");
			Place(NewExp, "經驗", 8, 176, 64, 23, "New");
			Place(NewChange, "新增武將", 8, 208, 120, 23, "New").Click += new EventHandler(this.NewChange_Click);
			//
			// the lists and a general
			//
			Place(AllGeneralList, null, 232, 56, 72, 184).DropDownStyle = ComboBoxStyle.Simple;
			Place(AllBuildingList, null, 536, 56, 72, 184).DropDownStyle = ComboBoxStyle.Simple;
			Place(label8, "武力", 312, 56, 40, 23);
			Number(ForceValue, 352, 56, 999);
			Place(label9, "智力", 312, 83, 40, 23);
			Number(IntelligenceValue, 352, 83, 999);
			Place(label10, "忠誠", 312, 110, 40, 23);
			Number(FidelityValue, 352, 110, 100);
			Place(label13, "士氣", 312, 137, 40, 23);
			Number(MoraleValue, 352, 137, 100);
			Place(label14, "功績", 312, 164, 40, 23);
			Number(ExploitValue, 352, 164, 9999999);
			Place(label11, "兵數", 312, 191, 40, 23);
			Place(label15, "體力", 416, 56, 32, 23);
			Place(pHP, null, 448, 56, 32, 22);
			Place(label17, "/", 480, 56, 8, 23);
			Place(mHP, null, 488, 56, 32, 22);
			Place(label16, "技力", 416, 83, 32, 23);
			Place(pSP, null, 448, 83, 32, 22);
			Place(label18, "/", 480, 83, 8, 23);
			Place(mSP, null, 488, 83, 32, 22);
			Place(label19, "兵種", 416, 110, 32, 23);
			Place(Arm, null, 448, 110, 80, 20).Items.AddRange(Numbered("兵種", 1, 32));
			Place(label20, "道具", 416, 137, 32, 23);
			TextBox[] items = { Item1, Item2, Item3 };
			Button[] itemChanges = { Item1Change, Item2Change, Item3Change };
			for (int i = 0; i < 3; i++) {
				Place(items[i], null, 448, 137 + 27 * i, 56, 22).ReadOnly = true;
				Place(itemChanges[i], "…", 504, 137 + 27 * i, 24, 22).Click += new EventHandler(this.ItemChange_Click);
			}
			Place(label21, "性別", 416, 218, 32, 23);
			Place(Sex, null, 448, 218, 80, 20).Items.AddRange(new object[] { "男", "女" });
			Place(SaveChange, "存檔", 416, 245, 112, 23).Click += new EventHandler(this.SaveChange_Click);
			foreach (ComboBox box in new[] { Arm, Sex, GovernmentPostSelect }) box.DropDownStyle = ComboBoxStyle.DropDownList;
			GovernmentPostSelect.Items.Add("無");
			GovernmentPostSelect.Items.AddRange(Numbered("官職", 1, 15));
			ItemMenu.MenuItems.Add("無", this.ItemMenu_Click);
			foreach (string item in Numbered("道具", 1, 31)) ItemMenu.MenuItems.Add(item, this.ItemMenu_Click);
			ArmLevel.Click += new EventHandler(this.ArmLevel_Click);
			//
			// a city
			//
			Place(label1, "人口", 616, 56, 32, 23);
			Place(label2, "金錢", 616, 88, 32, 23);
			Place(label3, "民心", 616, 120, 32, 23);
			Place(label5, "開發", 616, 152, 32, 23);
			BuildingValueMax.MenuItems.Add("最大值", this.BuildingValueMax_Click);
			AllGeneralList.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
			AllBuildingList.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
			//
			// the 全… buttons and the pages, each with its check list
			//
			Button[] alls = { AllArm, AllArray, AllSkill, AllConstitute, AllCounselor, AllSuperbFeat };
			string[] allTexts = { "全兵種", "全陣形", "全技能", "全體質", "全軍師技", "全必殺技" };
			for (int i = 0; i < 6; i++)
				Place(alls[i], allTexts[i], 8 + 120 * i, 278, 112, 23).Click += new EventHandler(this.AllButton_Click);
			Place(TypeChange, null, 8, 308, 722, 312);
			string[] pageTexts = { "兵種", "陣形", "技能一", "技能二", "體質", "軍師技", "必殺技" };
			for (int i = 0; i < 7; i++) {
				Place(pages[i], pageTexts[i], 0, 0, 714, 286);
				Lists[i] = Place(new CheckedListBox(), null, 0, 0, 600, 286);
				Lists[i].Name = pages[i].Name + "List";
				Lists[i].Dock = i == 0 ? DockStyle.Left : DockStyle.Fill;
				Lists[i].CheckOnClick = true;
				Lists[i].MultiColumn = true;
				Lists[i].Items.AddRange(Numbered(pageTexts[i].TrimEnd('一', '二'), i == 3 ? 33 : 1, 32));
				pages[i].Controls.Add(Lists[i]);
				TypeChange.Controls.Add(pages[i]);
			}
			NumericUpDown[] levels = { BowValue, FanValue, SpearValue, KnifeValue, SwordValue };
			for (int i = 0; i < 5; i++) {
				ArmPage.Controls.Add(Place(new Label(), "弓扇槍刀劍"[i].ToString(), 608, 8 + 27 * i, 24, 23));
				ArmPage.Controls.Add(Number(levels[i], 632, 8 + 27 * i, 10));
			}
			mainMenu1.MenuItems.Add("檔案", new[] {
				new MenuItem("讀取", this.Read_Click),
				new MenuItem("結束", (sender, e) => this.Close())
			});
			this.Controls.Add(label4);
			this.Controls.Add(label11);
			MakeTables();
			foreach (var field in generalTable)
				if (field.Control != GArmNumberValue && field.Control != ExpValue)
					field.Control.Validating += new CancelEventHandler(this.Value_Validating);
			FinishInitializeComponent();
		}
	}
}
