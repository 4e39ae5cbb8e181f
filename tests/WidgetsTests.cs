/*
 * Checks the standalone widgets without a camera by building each one, driving it through public
 * calls or private handlers reached by reflection, and reading its private controls. The scroll
 * list tests share a four-row list valued 0 to 3, which a CrCapability built from an array of
 * values then filters. The slider tests share a track from 0 to 100 that starts at 20. The menu
 * wheel tests share a five-item menu with a checked entry, a separator and a disabled entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using tether_dravonor;
using Xunit;

public unsafe class WidgetsTests
{
	private static T Get<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	private static void Call(object owner, string name, params object[] args)
	{
		// The arguments must match the method's parameters in count and type, or Invoke throws.
		owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
	}

	private static ScrollList FilledList(List<int> picked)
	{
		// The first argument collects what the list reports; the trailing 7 comes back as the
		// first reported value in the picking test.
		ScrollList list = new ScrollList(v => picked.AddRange((List<int>)v), null, null, 500, 7);
		list.AddListItem("Off", 0, false);
		list.AddListItem("Low", 1, false);
		list.AddListItem("Standard", 2, false);
		list.AddListItem("High", 3, false);
		return list;
	}

	private static CrCapability Allowing(params int[] values)
	{
		CrCapability caps = new CrCapability();
		// Only the first count entries of values are filled.
		caps.count = values.Length;
		for (int i = 0; i < values.Length; i++)
			caps.values[i] = values[i];
		return caps;
	}

	[Fact]
	public void ScrollListShowsOnlyTheAllowedValuesAndSelectsTheCurrentOne()
	{
		using (ScrollList list = FilledList(new List<int>()))
		{
			// Value 9 matches no row, and the given order is not kept: rows stay in the order they
			// were added, so only Low drops out.
			CrCapability caps = Allowing(3, 0, 2, 9);
			list.SetCapability(&caps);
			// Value 2 is Standard, which is row 1 once Low is gone.
			list.SelectItem(2);

			ListView view = Get<ListView>(list, "listScroll");
			Assert.Equal(new[] { "Off", "Standard", "High" }, view.Items.Cast<ListViewItem>().Select(i => i.Text));
			ListViewItem current = view.Items[1];
			Assert.True(current.Selected);
			// The selected row gets image 1 and the others get image 0.
			Assert.Equal(1, current.ImageIndex);
			Assert.Equal(0, view.Items[0].ImageIndex);

			// After a clear, a capability holding only value 1 leaves one row, and the list view
			// keeps two columns.
			list.ListClear();
			caps = Allowing(1);
			list.SetCapability(&caps);
			Assert.Equal(2, view.Columns.Count);
			Assert.Equal(new[] { "Low" }, view.Items.Cast<ListViewItem>().Select(i => i.Text));
		}
	}

	[Fact]
	public void ScrollListPickingARowReportsItsValueAndClosesTheMenu()
	{
		List<int> picked = new List<int>();
		using (Form form = new Form())
		using (ContextMenuStrip menu = new ContextMenuStrip())
		using (ScrollList list = FilledList(picked))
		{
			form.Controls.Add(list);
			form.Show();
			// Gives the list a menu to close once a row is picked.
			list.SetParentMenuItem(menu, new ToolStripMenuItem());
			CrCapability caps = Allowing(1, 3);
			list.SetCapability(&caps);

			// With values 1 and 3 allowed, row 1 is High, so 3 is reported after the 7.
			Get<ListView>(list, "listScroll").Items[1].Selected = true;
			Call(list, "OnListClick", list, EventArgs.Empty);

			Assert.Equal(new[] { 7, 3 }, picked);
		}
	}

	[Fact]
	public void ScrollListHighlightsTheRowUnderThePointerOnly()
	{
		using (Form form = new Form())
		using (ScrollList list = FilledList(new List<int>()))
		{
			form.Controls.Add(list);
			form.Show();
			CrCapability caps = Allowing(0, 1, 2);
			list.SetCapability(&caps);
			list.SelectItem(0);
			ListView view = Get<ListView>(list, "listScroll");
			// The pointer is placed 30 pixels into the third row and halfway down it.
			Rectangle row = view.Items[2].Bounds;

			Call(list, "OnListMouseMove", view, new MouseEventArgs(MouseButtons.None, 0, row.X + 30, row.Y + row.Height / 2, 0));

			// Only the row under the pointer stays selected, so the earlier selection of value 0
			// is dropped.
			Assert.Equal(new[] { false, false, true }, view.Items.Cast<ListViewItem>().Select(i => i.Selected));
		}
	}

	[Fact]
	public void ScrollListCapabilityWithNothingAllowedShowsNothing()
	{
		using (ScrollList list = FilledList(new List<int>()))
		{
			// An empty capability removes every row, and selecting a value afterwards finds
			// nothing to mark.
			CrCapability caps = Allowing();
			list.SetCapability(&caps);
			list.SelectItem(1);

			Assert.Empty(Get<ListView>(list, "listScroll").Items);
		}
	}

	[Fact]
	public void APointOnTheRotationCentreStaysThere()
	{
		float x = 0, y = 0;
		// Rotating the centre point itself by any angle must give back the centre.
		RotateHelper.RotatePositionAtDesignatedAngle(5, 7, 5, 7, 1.5f, ref x, ref y);
		Assert.Equal(5f, x);
		Assert.Equal(7f, y);
	}

	[Fact]
	public void ADisabledLabelStaysBlankUntilEnabled()
	{
		using (CustomizeLabel label = new CustomizeLabel("value"))
		{
			label.Disable();
			label.Text = "Standard";
			// The cast reads Label's own Text, which stays blank while the widget's Text holds the
			// value.
			Assert.Equal(string.Empty, ((Label)label).Text);
			label.Enable();
			Assert.Equal("Standard", ((Label)label).Text);
		}
	}

	private static Slider NewSlider(List<int> raised)
	{
		// FuncEvent reports each value the slider accepts, so raised stays empty when one is
		// refused.
		Slider slider = new Slider();
		slider.trackBar.Minimum = 0;
		slider.trackBar.Maximum = 100;
		slider.trackBar.Value = 20;
		slider.FuncEvent += (s, v) => raised.Add(v);
		return slider;
	}

	[Fact]
	public void SliderTakesATypedValueInRangeWhenTheBoxIsLeft()
	{
		List<int> raised = new List<int>();
		using (Slider slider = NewSlider(raised))
		{
			// The box shows the track's value from the start.
			Assert.Equal("20", slider.textValue.Text);
			slider.textValue.Text = "75";
			// The value is taken only when the box is left, so the handler is called directly.
			Call(slider, "textValue_LostFocus", slider.textValue, EventArgs.Empty);

			Assert.Equal(75, slider.trackBar.Value);
			Assert.Equal(new[] { 75 }, raised);
		}
	}

	[Fact]
	public void SliderRefusesAValueOutOfRangeAndShowsTheCurrentOneAgain()
	{
		List<int> raised = new List<int>();
		using (Slider slider = NewSlider(raised))
		{
			slider.textValue.Text = "150";
			Call(slider, "textValue_LostFocus", slider.textValue, EventArgs.Empty);

			// 150 is above the maximum of 100, so the track stays at 20, the box goes back to 20
			// and no event is raised.
			Assert.Equal(20, slider.trackBar.Value);
			Assert.Equal("20", slider.textValue.Text);
			Assert.Empty(raised);
		}
	}

	[Fact]
	public void SliderKeepsOnlyDigitsAndAnEmptyBoxChangesNothing()
	{
		List<int> raised = new List<int>();
		using (Slider slider = NewSlider(raised))
		{
			// Non-digits are removed as the text is set, so "4x2" becomes "42".
			slider.textValue.Text = "4x2";
			Assert.Equal("42", slider.textValue.Text);
			slider.textValue.Text = "";
			// Leaving an empty box changes nothing and shows 20 again.
			Call(slider, "textValue_LostFocus", slider.textValue, EventArgs.Empty);

			Assert.Equal(20, slider.trackBar.Value);
			Assert.Equal("20", slider.textValue.Text);
			Assert.Empty(raised);
		}
	}

	[Fact]
	public void SettingPanelShowsTheViewsTitleAndExpandsAndCollapsesOnClick()
	{
		// The view's Tag selects the title; this tag gives "Focus Settings".
		UserControl view = new UserControl { Tag = "UiFocusSettingTitle" };
		using (Form form = new Form())
		using (SettingPanel panel = new SettingPanel(view))
		{
			List<string> events = new List<string>();
			panel.Expand += s => events.Add("Expand");
			panel.Closed += s => events.Add("Closed");
			form.Controls.Add(panel);
			form.Show();

			Assert.Equal("Focus Settings", Get<Label>(panel, "toggleText").Text);
			// A new panel starts collapsed, with its view hidden.
			Assert.False(view.Visible);
			Call(panel, "switchChange", panel, EventArgs.Empty);
			Assert.True(view.Visible);
			Call(panel, "switchChange", panel, EventArgs.Empty);
			Assert.False(view.Visible);
			// openShow expands the panel from code and raises Expand as a click does, which gives
			// the third event.
			panel.openShow();

			Assert.Equal(new[] { "Expand", "Closed", "Expand" }, events);
			Assert.True(view.Visible);
		}
	}

	[Fact]
	public void SettingPanelHasATitleForEverySettingView()
	{
		// Each tag must give a non-empty title; the tag is passed as the failure message.
		string[] tags = { "UiHistogramTitle", "SubScreenTitle", "UiAssistToolTitle", "UiSequentialShootringTitle",
			"UiImageQualitySettingsTitle", "UiFocusSettingTitle", "UiShootingSettingsTitle", "UiSetUpTitle", "UiImageInfomationTitle" };
		foreach (string tag in tags)
		{
			using (SettingPanel panel = new SettingPanel(new UserControl { Tag = tag }))
				Assert.False(string.IsNullOrEmpty(Get<Label>(panel, "toggleText").Text), tag);
		}
	}

	private static ContextMenuStripEx NewMenu()
	{
		// Items are at index 0 plain, 1 checked, 2 separator, 3 disabled and 4 plain; the menu is
		// shown so its items can be selected.
		ContextMenuStripEx menu = new ContextMenuStripEx();
		menu.Items.Add("1/125");
		menu.Items.Add(new ToolStripMenuItem("1/250") { Checked = true });
		menu.Items.Add(new ToolStripSeparator());
		menu.Items.Add(new ToolStripMenuItem("1/500") { Enabled = false });
		menu.Items.Add("1/1000");
		menu.Show(new Point(0, 0));
		return menu;
	}

	private static int Wheel(ContextMenuStripEx menu, int delta)
	{
		// A delta of 120 is one wheel notch, with positive deltas moving up; the handler must mark
		// the event handled.
		HandledMouseEventArgs e = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta);
		menu.MouseWheelEx(menu, e);
		Assert.True(e.Handled);
		// Returns the index of the selected item, or -1 if no item is selected.
		return menu.Items.Cast<ToolStripItem>().ToList().FindIndex(i => i.Selected);
	}

	[Fact]
	public void MenuWheelStepsFromTheCheckedValueOverWhatCannotBeChosen()
	{
		using (ContextMenuStripEx menu = NewMenu())
		{
			// One notch down from the checked index 1 skips the separator and the disabled item
			// and lands on 4; one notch up goes back to 1, and another reaches 0.
			Assert.Equal(4, Wheel(menu, -120));
			Assert.Equal(1, Wheel(menu, 120));
			Assert.Equal(0, Wheel(menu, 120));
		}
	}

	[Fact]
	public void MenuWheelMovesOneItemANotchAndStopsAtTheEnds()
	{
		using (ContextMenuStripEx menu = NewMenu())
		{
			// Three notches up from index 1 stop at 0; two down go 0 to 1 to 4, the last item that
			// can be chosen, and another notch stays there.
			Assert.Equal(0, Wheel(menu, 360));
			Assert.Equal(4, Wheel(menu, -240));
			Assert.Equal(4, Wheel(menu, -120));
		}
	}
}
