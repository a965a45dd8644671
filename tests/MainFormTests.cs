/*
 * Tests the form end to end against a temporary save built in the constructor, driving it by
 * control names, menu clicks and the running message loop. A timer closes every other open form
 * and counts them, so message boxes neither block a test nor go unnoticed. Helpers open the file
 * through the read menu, save through the save button, and reselect list entries so asserts see
 * values reloaded from the buffer. General record n lies at 72·n, city n at 21600 + 32·n.
 */
namespace 新三國修改器.Tests {
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using Xunit;

	public class MainFormTests : IDisposable {
		static readonly Encoding Big5 = Encoding.GetEncoding(950);
		readonly string path = Path.GetTempFileName();
		readonly MainForm form = new MainForm();
		readonly Timer closer = new Timer { Interval = 200 };
		int shown;

		// A save with generals 劉備 (record 0) and 關羽 (record 2), cities 成都 (0) and 許昌 (2).
		public MainFormTests() {
			// 23520 bytes is the smallest length ReadSave accepts.
			var save = new byte[23520];
			foreach (var (at, name) in new[] { (0, "劉備"), (144, "關羽"), (21600, "成都"), (21664, "許昌") })
				Big5.GetBytes(name).CopyTo(save, at);
			// Low bytes of force (offset 24) for records 0 and 2, then population (offset 20) for
			// city 0.
			save[24] = 78;
			save[144 + 24] = 97;
			save[21600 + 20] = 100;
			File.WriteAllBytes(path, save);
			// A MessageBox would block the test: the closer closes each one while it is shown.
			closer.Tick += (sender, e) => {
				// ToList copies the open forms first, since closing one changes that collection.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) {
					shown++;
					box.Close();
				}
			};
			closer.Start();
			form.Show();
		}

		public void Dispose() {
			closer.Dispose();
			form.Dispose();
			File.Delete(path);
		}

		T Get<T>(string name) where T : Control {
			return (T)form.Controls.Find(name, true).Single();
		}

		void Click(string name) {
			Get<Button>(name).PerformClick();
		}

		void Open(string file = null) {
			Get<TextBox>("SavePathTextBox").Text = file ?? path;
			// The first item of the first menu is the read command.
			form.Menu.MenuItems[0].MenuItems[0].PerformClick();
		}

		byte[] Saved() {
			Click("SaveChange");
			return File.ReadAllBytes(path);
		}

		// Selects another general and city and back, so that what shows is what the job stored.
		void Reselect() {
			foreach (var list in new[] { Get<ComboBox>("AllGeneralList"), Get<ComboBox>("AllBuildingList") }) {
				// Needs at least two entries in each list; moving to 1 and back reloads record 0
				// from the buffer.
				list.SelectedIndex = 1;
				list.SelectedIndex = 0;
			}
		}

		// Runs the action; returns how many MessageBoxes it showed, which the closer has closed.
		int MessageBoxes(Action action) {
			int before = shown;
			action();
			return shown - before;
		}

		// Chooses a menu item while the context menu that the action opens is shown, then hides the menu,
		// whose loop runs until then (Mono has no public call for that: a click on the item does it).
		void Choose(ContextMenu menu, int item, Action open) {
			form.BeginInvoke((Action)(() => {
				menu.MenuItems[item].PerformClick();
				typeof(ContextMenu).GetMethod("Hide", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
			}));
			open();
		}

		bool AllTaggedEnabled(Control parent, bool enabled) {
			// Recurses through children; untagged controls are ignored.
			return parent.Controls.Cast<Control>().All(c => (c.Tag == null || c.Enabled == enabled) && AllTaggedEnabled(c, enabled));
		}

		[Fact]
		public void StartsWithTaggedControlsDisabled() {
			Assert.EndsWith("修改器", form.Text);
			Assert.True(AllTaggedEnabled(form, false));
			// Find is untagged, so it works before any save is read.
			Assert.True(Get<Button>("Find").Enabled);
		}

		[Fact]
		public void OpenListsTheRecordsAndShowsTheFirst() {
			Open();
			Assert.Equal(new[] { "劉備", "關羽" }, Get<ComboBox>("AllGeneralList").Items.Cast<string>());
			Assert.Equal(new[] { "成都", "許昌" }, Get<ComboBox>("AllBuildingList").Items.Cast<string>());
			Assert.True(AllTaggedEnabled(form, true));
			Assert.Equal(78, Get<NumericUpDown>("ForceValue").Value);
			Assert.Equal(100, Get<NumericUpDown>("PopulationValue").Value);
		}

		[Fact]
		public void OpenRefusesAMissingOrShortFile() {
			Assert.Equal(1, MessageBoxes(() => Open(path + ".missing")));
			// One byte short of the minimum length.
			File.WriteAllBytes(path, new byte[23519]);
			Assert.Equal(1, MessageBoxes(() => Open()));
			// Neither failed read loaded anything, so the lists stay empty and tagged controls
			// stay disabled.
			Assert.Empty(Get<ComboBox>("AllGeneralList").Items);
			Assert.True(AllTaggedEnabled(form, false));
		}

		[Fact]
		public void GeneralFieldsAreSavedAtTheirOffsets() {
			Open();
			// List index 1 is record 2, at byte 144.
			Get<ComboBox>("AllGeneralList").SelectedIndex = 1;
			Get<NumericUpDown>("ForceValue").Value = 500;
			Get<NumericUpDown>("ExploitValue").Value = 1234567;
			Get<ComboBox>("Sex").SelectedIndex = 1;
			Get<TextBox>("mSP").Text = "65535";
			Get<CheckedListBox>("SkillPage2List").SetItemChecked(31, true);
			byte[] save = Saved();
			Assert.Equal(500, BitConverter.ToInt16(save, 144 + 24));
			Assert.Equal(1234567, BitConverter.ToInt32(save, 144 + 36));
			Assert.Equal(1, save[144 + 10]);
			Assert.Equal(65535, BitConverter.ToUInt16(save, 144 + 34));
			// SkillPage2List is Lists[3], stored at 44 + 4·3 = 56; item 31 is the top bit.
			Assert.Equal(1u << 31, BitConverter.ToUInt32(save, 144 + 56));
			// Record 0 is untouched by the edit of record 2.
			Assert.Equal(78, save[24]);
			Open();
			Get<ComboBox>("AllGeneralList").SelectedIndex = 1;
			Assert.Equal(500, Get<NumericUpDown>("ForceValue").Value);
		}

		[Fact]
		public void ValidatingStoresTheValueAndRefusesABadHp() {
			Open();
			Get<NumericUpDown>("IntelligenceValue").Value = 321;
			// Validation of the number box stores 321 into the buffer.
			Assert.True(form.ValidateChildren());
			Get<TextBox>("pHP").Text = "65536";
			// 65536 is one past the 2-byte limit, so it is refused and not stored; reselecting
			// shows the 0 still in the buffer.
			Assert.Equal(1, MessageBoxes(() => form.ValidateChildren()));
			Reselect();
			Assert.Equal(321, Get<NumericUpDown>("IntelligenceValue").Value);
			Assert.Equal("0", Get<TextBox>("pHP").Text);
		}

		[Fact]
		public void CityFieldsAreSavedAtTheirOffsets() {
			Open();
			Get<ComboBox>("AllBuildingList").SelectedIndex = 1;
			Get<NumericUpDown>("MoneyValue").Value = 9999999;
			Get<NumericUpDown>("ArmNumberValue").Value = 4321;
			byte[] save = Saved();
			// City list index 1 is city 2, at 21600 + 64 = 21664.
			Assert.Equal(9999999, BitConverter.ToInt32(save, 21664 + 24));
			Assert.Equal(4321, BitConverter.ToInt16(save, 21664 + 10));
			Assert.Equal(100, save[21600 + 20]);
		}

		[Fact]
		public void MaximumSetsTheRightClickedCityValue() {
			Open();
			var defense = Get<NumericUpDown>("DefenseValue");
			var menu = defense.ContextMenu;
			// The menu is shown on the edit box inside the NumericUpDown, the source the handler
			// expects under Mono.
			Choose(menu, 0, () => menu.Show(defense.Controls.OfType<TextBox>().First(), Point.Empty));
			Reselect();
			Assert.Equal(999, defense.Value);
		}

		[Fact]
		public void FindSelectsTheFirstMatchOrSaysNone() {
			Open();
			var generals = Get<ComboBox>("AllGeneralList");
			generals.Text = "關";
			Click("FindGeneralButton");
			Assert.Equal(1, generals.SelectedIndex);
			Assert.Equal(97, Get<NumericUpDown>("ForceValue").Value);
			generals.Text = "曹";
			Assert.Equal(1, MessageBoxes(() => Click("FindGeneralButton")));
		}

		[Fact]
		public void AllSkillChecksBothSkillPages() {
			Open();
			Click("AllSkill");
			Reselect();
			byte[] save = Saved();
			// Offsets 52 and 56 are Lists[2] and Lists[3], the two skill pages; 48 is the array
			// page, which stays clear.
			Assert.Equal(uint.MaxValue, BitConverter.ToUInt32(save, 52));
			Assert.Equal(uint.MaxValue, BitConverter.ToUInt32(save, 56));
			Assert.Equal(0u, BitConverter.ToUInt32(save, 48));
		}

		[Fact]
		public void ArmLevelRaisesTheFiveLevelsToTen() {
			Open();
			Click("ArmLevel");
			Reselect();
			// Bytes 16 to 22: Item3, the five levels at 17 to 21, then fidelity.
			Assert.Equal(new byte[] { 0, 10, 10, 10, 10, 10, 0 }, Saved().Skip(16).Take(7));
		}

		[Fact]
		public void AnItemChosenFromTheMenuGoesIntoItsSlot() {
			Open();
			var button = Get<Button>("Item2Change");
			var menu = (ContextMenu)typeof(MainForm).GetField("ItemMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			// Menu item 5 comes after 無 at 0, so the slot shows 道具5 and stores 5 at offset 15.
			Choose(menu, 5, button.PerformClick);
			Reselect();
			Assert.Equal("道具5", Get<TextBox>("Item2").Text);
			Assert.Equal(new byte[] { 0, 5, 0 }, Saved().Skip(14).Take(3));
		}

		[Fact]
		public void NewGeneralGoesIntoTheFirstEmptyRecord() {
			Open();
			Get<TextBox>("NewName").Text = "張飛";
			Get<NumericUpDown>("NewForceValue").Value = 98;
			Get<NumericUpDown>("NewExpValue").Value = 7654321;
			Click("NewChange");
			var generals = Get<ComboBox>("AllGeneralList");
			// The first empty record is record 1 at offset 72, but it joins the list last, as
			// index 2.
			Assert.Equal(2, generals.SelectedIndex);
			Assert.Equal("張飛", generals.Text);
			byte[] save = Saved();
			// The two Big5 characters take four bytes.
			Assert.Equal("張飛", Big5.GetString(save, 72, 4));
			Assert.Equal(98, save[72 + 24]);
			Assert.Equal(7654321, BitConverter.ToInt32(save, 72 + 40));
			Get<TextBox>("NewName").Text = "";
			Assert.Equal(1, MessageBoxes(() => Click("NewChange")));
			Assert.Equal(3, generals.Items.Count);
		}

		[Fact]
		public void NewGeneralNeedsAnEmptyRecord() {
			byte[] save = File.ReadAllBytes(path);
			// A nonzero first byte marks each of the 300 records used.
			for (int at = 0; at < 21600; at += 72) save[at] = (byte)'A';
			File.WriteAllBytes(path, save);
			Open();
			Get<TextBox>("NewName").Text = "張飛";
			Assert.Equal(1, MessageBoxes(() => Click("NewChange")));
			Assert.Equal(300, Get<ComboBox>("AllGeneralList").Items.Count);
		}

		[Fact]
		public void ExitClosesTheWindow() {
			form.Menu.MenuItems[0].MenuItems[1].PerformClick();
			Assert.False(form.Visible);
			Application.DoEvents(); // lets the close finish here rather than in the next test's MessageBox
		}
	}
}
