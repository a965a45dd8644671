/*
 * Reads a save into a byte buffer, lists its used general and city records, and moves values
 * between that buffer and the controls through tables of offset and size. Selecting a list entry
 * remembers the record's offset and shows its fields. Validating, menu and button handlers store
 * single values back into the current record. The save button writes both current records and then
 * the whole buffer to the path that was read.
 */
namespace 新三國修改器 {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	public partial class MainForm {
		// The save: 300 generals of 72 bytes from 0, then 60 cities of 32 bytes; little-endian, names Big5 in 10 bytes.
		const int GeneralSize = 72, GeneralsEnd = 300 * GeneralSize, CitySize = 32, CitiesEnd = GeneralsEnd + 60 * CitySize;
		/// <summary>
		/// Code page 950 is Big5, used for names both read and written.
		/// </summary>
		static readonly Encoding Big5 = Encoding.GetEncoding(950);
		byte[] save;
		string savePath;
		/// <summary>
		/// Byte offsets of the general and city now shown; Store writes to these.
		/// </summary>
		int generalAt, cityAt;
		/// <summary>
		/// Offsets of used records in list order, so a list index maps straight to its record.
		/// </summary>
		readonly List<int> generalRecords = new List<int>(), cityRecords = new List<int>();
		// Where each control's value stands in its record: offset and size in bytes.
		(Control Control, int Offset, int Size)[] generalTable, cityTable, newTable;

		void MakeTables() {
			generalTable = new (Control Control, int Offset, int Size)[] {
				(Sex, 10, 1), (Arm, 11, 1), (GArmNumberValue, 12, 1), (GovernmentPostSelect, 13, 1),
				(Item1, 14, 1), (Item2, 15, 1), (Item3, 16, 1),
				(BowValue, 17, 1), (FanValue, 18, 1), (SpearValue, 19, 1), (KnifeValue, 20, 1), (SwordValue, 21, 1),
				(FidelityValue, 22, 1), (MoraleValue, 23, 1), (ForceValue, 24, 2), (IntelligenceValue, 26, 2),
				(pHP, 28, 2), (mHP, 30, 2), (pSP, 32, 2), (mSP, 34, 2), (ExploitValue, 36, 4), (ExpValue, 40, 4)
			}.Concat(Lists.Select((list, i) => ((Control)list, 44 + 4 * i, 4))).ToArray();
			cityTable = new (Control Control, int Offset, int Size)[] {
				(ArmNumberValue, 10, 2), (FeelingsOfTheCitizenryValue, 12, 2), (DevelopmentValue, 14, 2),
				(DefenseValue, 16, 2), (PopulationValue, 20, 4), (MoneyValue, 24, 4)
			};
			newTable = new (Control Control, int Offset, int Size)[] {
				(NewForceValue, 24, 2), (NewIntelligenceValue, 26, 2), (NewExploitValue, 36, 4), (NewExpValue, 40, 4)
			};
		}

		/// <summary>
		/// Little-endian, high byte shifted in first: bytes 34 12 with size 2 give 0x1234.
		/// </summary>
		int Read(int at, int size) {
			int value = 0;
			for (int i = size - 1; i >= 0; i--) value = value << 8 | save[at + i];
			return value;
		}

		void Write(int at, int size, int value) {
			// Keeps only the low size bytes of value; higher bits are dropped.
			for (int i = 0; i < size; i++) save[at + i] = (byte)(value >> 8 * i);
		}

		int Get(Control c) {
			if (c is NumericUpDown number) return (int)number.Value;
			// Checked items become bits: items 0 and 2 checked give 5.
			if (c is CheckedListBox list) return list.CheckedIndices.Cast<int>().Aggregate(0, (mask, i) => mask | 1 << i);
			if (c is ComboBox box) return box.SelectedIndex;
			// A read-only box is an item slot showing a menu item's text; its value is that item's
			// index, with 0 for the first item, 無.
			return ((TextBox)c).ReadOnly ? ItemMenu.MenuItems.Cast<MenuItem>().First(item => item.Text == c.Text).Index : int.Parse(c.Text);
		}

		/// <summary>
		/// Inverse of Get; a check list takes bit i for item i over all 32 items, so -1 checks
		/// every item.
		/// </summary>
		void Set(Control c, int value) {
			if (c is NumericUpDown number) number.Value = value;
			else if (c is CheckedListBox list)
				for (int i = 0; i < 32; i++) list.SetItemChecked(i, (value >> i & 1) != 0);
			else if (c is ComboBox box) box.SelectedIndex = value;
			else c.Text = ((TextBox)c).ReadOnly ? ItemMenu.MenuItems[value].Text : value.ToString();
		}

		void ShowRecord((Control Control, int Offset, int Size)[] table, int at) {
			foreach (var field in table) Set(field.Control, Read(at + field.Offset, field.Size));
		}

		/// <summary>
		/// With only null every field of the table is written, otherwise just that control's field.
		/// </summary>
		void Store((Control Control, int Offset, int Size)[] table, int at, Control only = null) {
			foreach (var field in table)
				if (only == null || field.Control == only) Write(at + field.Offset, field.Size, Get(field.Control));
		}

		// Stores one control's value into the general or city it belongs to.
		void Store(Control c) {
			// Each control is in at most one of the two tables, so only its own record changes.
			Store(generalTable, generalAt, c);
			Store(cityTable, cityAt, c);
		}

		string NameAt(int at) {
			// A name ends at the first zero byte or after 10 bytes.
			int length = 0;
			while (length < 10 && save[at + length] != 0) length++;
			return Big5.GetString(save, at, length);
		}

		void Fill(ComboBox list, List<int> records, int start, int end, int size) {
			list.Items.Clear();
			records.Clear();
			// A record counts as used when its first byte is nonzero.
			for (int at = start; at < end; at += size)
				if (save[at] != 0) {
					records.Add(at);
					list.Items.Add(NameAt(at));
				}
			// Selecting the first entry raises SelectedIndexChanged, which shows that record.
			if (records.Count > 0) list.SelectedIndex = 0;
		}

		void EnableTagged(Control.ControlCollection controls) {
			foreach (Control c in controls) {
				if (c.Tag != null) c.Enabled = true;
				EnableTagged(c.Controls);
			}
		}

		void ReadSave() {
			byte[] bytes;
			try {
				bytes = File.ReadAllBytes(SavePathTextBox.Text);
			} catch (Exception ex) {
				MessageBox.Show("無法讀取存檔：" + ex.Message);
				return;
			}
			// The file must hold all 300 generals and 60 cities, 23520 bytes; longer files are
			// accepted.
			if (bytes.Length < CitiesEnd) {
				MessageBox.Show("這不是存檔：檔案太短。");
				return;
			}
			// Buffer and path change only after both checks pass, so a failed read keeps the
			// previous save.
			save = bytes;
			// SaveChange writes to this path even if the text box is edited later.
			savePath = SavePathTextBox.Text;
			Fill(AllGeneralList, generalRecords, 0, GeneralsEnd, GeneralSize);
			Fill(AllBuildingList, cityRecords, GeneralsEnd, CitiesEnd, CitySize);
			EnableTagged(Controls);
		}

		void Find_Click(object sender, EventArgs e) {
			using (var dialog = new OpenFileDialog())
				if (dialog.ShowDialog() == DialogResult.OK) {
					SavePathTextBox.Text = dialog.FileName;
					ReadSave();
				}
		}

		void Read_Click(object sender, EventArgs e) {
			ReadSave();
		}

		void List_SelectedIndexChanged(object sender, EventArgs e) {
			int general = AllGeneralList.SelectedIndex, city = AllBuildingList.SelectedIndex;
			// Assigning generalAt here sends later Store calls to the record now shown.
			if (sender == AllGeneralList && general >= 0) ShowRecord(generalTable, generalAt = generalRecords[general]);
			if (sender == AllBuildingList && city >= 0) ShowRecord(cityTable, cityAt = cityRecords[city]);
		}

		void Value_Validating(object sender, CancelEventArgs e) {
			// Editable boxes hold 2-byte values, 0 to 65535; cancelling leaves the bad text
			// unstored and keeps focus in the box.
			if (sender is TextBox box && !box.ReadOnly && !(int.TryParse(box.Text, out int value) && value >= 0 && value <= ushort.MaxValue)) {
				MessageBox.Show("請輸入 0 到 65535 的數字。");
				e.Cancel = true;
				return;
			}
			Store((Control)sender);
		}

		void SaveChange_Click(object sender, EventArgs e) {
			Store(generalTable, generalAt);
			Store(cityTable, cityAt);
			File.WriteAllBytes(savePath, save);
		}

		void BuildingValueMax_Click(object sender, EventArgs e) {
			// Under Mono the menu's source is the edit box inside the NumericUpDown.
			Control source = BuildingValueMax.SourceControl;
			var number = source as NumericUpDown ?? (NumericUpDown)source.Parent;
			number.Value = number.Maximum;
			Store(number);
		}

		void FindGeneralButton_Click(object sender, EventArgs e) {
			FindName(AllGeneralList);
		}

		void FindBuildingButton_Click(object sender, EventArgs e) {
			FindName(AllBuildingList);
		}

		void FindName(ComboBox list) {
			// FindString picks the first item that starts with the text, so a one-character prefix
			// finds the first matching name.
			int found = list.FindString(list.Text);
			if (found < 0) MessageBox.Show("找不到「" + list.Text + "」。");
			else list.SelectedIndex = found;
		}

		// AllArm checks the list of ArmPage, AllSkill those of SkillPage1 and SkillPage2, and so on.
		void AllButton_Click(object sender, EventArgs e) {
			// The button name minus "All" is a prefix of page names: AllSkill gives Skill,
			// matching both SkillPage1 and SkillPage2.
			string word = ((Control)sender).Name.Substring("All".Length);
			foreach (CheckedListBox list in Lists)
				if (list.Parent.Name.StartsWith(word)) {
					Set(list, -1);
					Store(list);
				}
		}

		void ArmLevel_Click(object sender, EventArgs e) {
			// The five level boxes are the only NumericUpDowns on ArmPage.
			foreach (NumericUpDown level in ArmPage.Controls.OfType<NumericUpDown>()) {
				level.Value = 10;
				Store(level);
			}
		}

		void ItemChange_Click(object sender, EventArgs e) {
			var button = (Control)sender;
			ItemMenu.Show(button, new Point(0, button.Height));
		}

		void ItemMenu_Click(object sender, EventArgs e) {
			// Item2Change gives Item2; the slot box is looked up among the form's own controls.
			Control box = Controls[ItemMenu.SourceControl.Name.Replace("Change", "")];
			box.Text = ((MenuItem)sender).Text;
			Store(box);
		}

		void NewChange_Click(object sender, EventArgs e) {
			int at = 0;
			while (at < GeneralsEnd && save[at] != 0) at += GeneralSize;
			if (NewName.Text.Length == 0 || at == GeneralsEnd) {
				MessageBox.Show(NewName.Text.Length == 0 ? "請輸入姓名。" : "沒有空的武將欄位。");
				return;
			}
			Array.Clear(save, at, GeneralSize);
			byte[] name = Big5.GetBytes(NewName.Text);
			// At most 10 name bytes are copied; the rest of the cleared record stays zero.
			Array.Copy(name, 0, save, at, Math.Min(name.Length, 10));
			Store(newTable, at);
			// Adding offset and name together keeps list index and record aligned; selecting the
			// new entry shows its record.
			generalRecords.Add(at);
			AllGeneralList.SelectedIndex = AllGeneralList.Items.Add(NewName.Text);
		}

		void button1_Click(object sender, EventArgs e) {
		}
	}
}
