/*
 * Fills a shared label editor on the dialog from the label slot chosen in a combo box. One
 * SelectedIndexChanged handler first picks one of eight widget fields according to the current
 * widget type. It then picks one of ten Labels entries according to the combo index. From that
 * entry it copies the name, text, colour, font description, precision and over-range message into
 * the editor controls. Every branch writes the same six value controls and the same fourteen
 * Enabled flags. A filled slot enables editing and delete, an empty slot enables create only, and
 * the no-label entry enables neither.
 */
namespace Navigator6000 {
	public partial class WidgetConfigDlg : System.Windows.Forms.Form {
		/// <summary>
		/// Runs each time the label slot combo changes. It copies the selected widget's label for
		/// that slot into the editor controls and sets which controls can be used. The combo index
		/// is one above the Labels index: index 0 is a no-label entry, and indexes 1 to 10 pick
		/// Labels[0] to Labels[9]. For example, the fourth combo entry (index 3) shows Labels[2].
		/// Each Text, SelectedColor and Value assignment raises that control's own change event.
		/// Any handlers on those controls therefore run during this method, before the Enabled
		/// flags later in the same branch are applied.
		/// </summary>
		private void labelscomboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// SelectedIndex is -1 when nothing is selected. No inner case matches -1, so in that
			// situation the editor keeps whatever the previous slot put there.
			int index = labelscomboBox.SelectedIndex;
			// WidgetType is read once. The outer switch compares it with WidgetConfigDlg.Widget values cast
			// to int, so a type outside the eight listed below leaves every control unchanged.
			int type = WidgetType;

			// Each widget type edits a different widget field, fixed by the case labels.
			// SmallThermometer uses m_smallthermoWidget, LargeThermometer uses m_thermoWidget, SmallDigital
			// uses m_smalldigitalWidget, LargeDigital uses m_digitalWidget, SmallDisplayDouble uses
			// m_smalldoubleWidget, LargeDisplayDouble uses m_doubleWidget, LargeBar uses m_barWidget and
			// SmallBar uses m_smallbarWidget. The eight blocks are otherwise line-for-line
			// the same, so a change to one has to be repeated in the other seven.
			switch (type) {
				// SmallThermometer reads m_smallthermoWidget. That field must be assigned while this
				// type is current, and its Labels must have at least ten entries. Otherwise a slot
				// selection throws NullReferenceException or IndexOutOfRangeException.
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
				// Combo indexes above 10 match no case. An eleventh combo entry would need its own
				// case here and a Labels array of eleven entries.
				switch (index) {
					// Slot zero is not a label. It blanks every field and disables every control,
					// create and delete included, so nothing can be created or removed while it is
					// selected.
					case 0:
						// Slot zero writes all six value controls first and the fourteen Enabled
						// flags afterwards, the same order every other branch uses. Nothing in
						// this case reads m_smallthermoWidget, so the no-label entry cannot fail
						// even while that field is unassigned.
						labelNametextBox.Text = "";
						// The text box is blanked here, whereas an empty slot fills it with the
						// combo entry's own caption.
						labeltextBox.Text = "";
						// Black is also the colour an empty slot shows, so moving between the
						// no-label entry and an empty slot leaves the picker on the same value.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// The font box is emptied here. An empty slot instead shows the default
						// font description.
						fonttextBox.Text = "";
						// Precision goes back to 1, the same value an empty slot starts with.
						// NumericUpDown throws ArgumentOutOfRangeException when 1 lies outside its
						// Minimum to Maximum range, so that range must include 1.
						labelsPrecisionnumericUpDown.Value = 1;

						// All twelve editing controls go off here, in groups: name label and box,
						// text label and box, the clear-ID button, colour label and picker, font
						// label, box and button, then precision label and up-down.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is disabled too. An empty slot turns create on, so the no-label
						// entry is the only selection in this method that leaves both create and
						// delete disabled.
						labelcreateBtn.Enabled = false;
						labeldeleteBtn.Enabled = false;
						// Only the over-range text is reset. No branch in this method changes that
						// text box's Enabled state, so it keeps whatever state it had.
						labelOverrangetextBox.Text = "";

						// Ends the inner switch for slot zero. The outer break after the inner
						// switch then leaves the type switch; C# needs both because no case may
						// fall through.
						break;
					// Combo index 1 edits Labels[0] of m_smallthermoWidget.
					case 1:
						// A null entry means this slot holds no label yet. The editor then shows
						// defaults with every field disabled, and create is the one control this
						// branch turns on.
						if (m_smallthermoWidget.Labels[0] == null) {
							// Clears a name left over from the previously shown slot. Moving from
							// a filled Labels[3] whose name is "Tank" to this empty Labels[0]
							// replaces "Tank" with an empty box.
							labelNametextBox.Text = "";
							// Resets the picker to Black, so a colour from the previous slot is
							// not carried into the empty one.
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The proposed label text is the combo entry's own text. The cast
							// needs the combo items to be strings; any other item type throws
							// InvalidCastException here.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// This is the default font description for a new label. It is written
							// in the same "Name, Size pt, Style" form that a filled slot produces,
							// with a dot as the decimal separator.
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// A new label starts at precision 1, so the up-down's range must
							// include 1.
							labelsPrecisionnumericUpDown.Value = 1;

							// With Labels[0] empty, all twelve editing controls are disabled. The
							// defaults written above are therefore shown, but the user cannot edit
							// them in this state.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create on and delete off, the reverse of the filled-slot branch, so
							// an empty slot offers nothing to delete.
							labelcreateBtn.Enabled = true;
							// Delete stays off because Labels[0] holds nothing to remove.
							labeldeleteBtn.Enabled = false;
							// An empty slot has no stored message, so the box is cleared instead
							// of keeping the previous slot's text.
							labelOverrangetextBox.Text = "";
						}
						else {
							// From here on the slot is filled. Its label and that label's Font
							// must both be non-null, or the reads below throw
							// NullReferenceException. A null m_Name leaves the name box empty,
							// because TextBox treats a null Text as an empty string.
							labelNametextBox.Text = m_smallthermoWidget.Labels[0].m_Name;
							// The text shown comes from the stored label object, not from the
							// combo caption, so a label whose text differs from its entry shows
							// its own text. This read needs the entry's label to be non-null. If
							// it is null, the name box has already been updated and everything
							// after this line is skipped.
							labeltextBox.Text = m_smallthermoWidget.Labels[0].label.Text;
							// Shows the label's own foreground colour instead of the Black default
							// used for empty slots.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[0].label.ForeColor;
							// Builds "Name, Size pt, Style". Arial at 10 points Bold gives "Arial,
							// 10pt, Bold". Size is formatted with the current culture, so 8.25
							// becomes "8,25pt" where the decimal separator is a comma. FontStyle
							// is a flags enum, so Bold plus Italic prints "Bold, Italic" and the
							// whole text reads "Arial, 10pt, Bold, Italic".
							fonttextBox.Text = m_smallthermoWidget.Labels[0].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[0].label.Font.Style;
							// m_Precision is converted to decimal for the up-down. A stored
							// precision outside the control's Minimum to Maximum range throws
							// ArgumentOutOfRangeException, and the remaining assignments in this
							// branch are then skipped.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[0].m_Precision;

							// An existing label gets every editing control enabled, the clear-ID
							// button included.
							label1NameLabel.Enabled = true;
							// The enable list names the same twelve controls in the same order as
							// the empty branch's disable list. Switching a slot between empty and
							// filled therefore flips exactly these controls.
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							// Create off and delete on, the reverse of the empty-slot branch, so a
							// filled slot cannot be created a second time from this state.
							labelcreateBtn.Enabled = false;
							// Only the filled-slot branches set delete to true, so delete can be
							// enabled only while an existing label is selected.
							labeldeleteBtn.Enabled = true;
							// The stored over-range message is shown as it is.
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[0].overangeMsg;
						}
						// Leaves case 1. Either branch has now written all six values and all
						// fourteen flags, so the only thing carried over from the previous slot is
						// the over-range box's Enabled state.
						break;
					// Combo index 2 edits Labels[1] of m_smallthermoWidget.
					case 2:
						// Null means slot 2 is empty, and create is the one control this branch
						// enables.
						if (m_smallthermoWidget.Labels[1] == null) {
							// Runs for combo index 2 only when Labels[1] is null. For example, a
							// widget with just its first label defined shows Labels[0] filled and
							// this slot empty.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// SelectedItem is the item at SelectedIndex, so for index 2 it is the
							// third combo item, the entry that stands for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for Labels[1]. The other thirteen flags in this branch
							// are false.
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Clears any over-range message that the previous slot showed.
							labelOverrangetextBox.Text = "";
						}
						else {
							// From here Labels[1] is known to be non-null. The name, text, colour,
							// font, precision and message are all read from this one entry.
							labelNametextBox.Text = m_smallthermoWidget.Labels[1].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[1].label.Text;
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[1].label.ForeColor;
							// Same font format as slot 1; the size text follows the current
							// culture.
							fonttextBox.Text = m_smallthermoWidget.Labels[1].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[1].label.Font.Style;
							// If this assignment throws, the Enabled flags below are never
							// reached. The controls then keep the previous selection's enable
							// states while already showing slot 2's name, text, colour and font.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[1].m_Precision;

							// Turns on every editing control for the existing Labels[1], including
							// the clear-ID and font buttons.
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is enabled because Labels[1] holds a label.
							labeldeleteBtn.Enabled = true;
							// A null overangeMsg leaves the box empty, because TextBox treats a
							// null Text as an empty string.
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 edits Labels[2] of m_smallthermoWidget.
					case 3:
						// Null means slot 3 is empty; the fields show defaults and stay disabled.
						if (m_smallthermoWidget.Labels[2] == null) {
							// Combo index 3 maps to Labels[2] (3 − 1 = 2). This line runs when
							// that entry is null and wipes the name shown for the previous slot.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fourth combo item becomes the proposed text for the empty
							// Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Starts disabling the twelve editing controls. For an empty slot they
							// only display defaults.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create becomes the one enabled button while the empty Labels[2] is
							// selected.
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] is non-null here, so the name comes straight from its
							// m_Name field.
							labelNametextBox.Text = m_smallthermoWidget.Labels[2].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[2].label.Text;
							// The picker shows Labels[2]'s foreground colour in place of the Black
							// default.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[2].label.ForeColor;
							// Same font format; 12 points Italic shows as "Arial, 12pt, Italic".
							fonttextBox.Text = m_smallthermoWidget.Labels[2].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[2].label.Font.Style;
							// The stored precision becomes the up-down's Value. An out-of-range
							// value throws before any of the Enabled flags below is set.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[2].m_Precision;

							// Enabling starts with the name pair and ends with the precision pair,
							// twelve controls in all.
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for the existing Labels[2].
							labeldeleteBtn.Enabled = true;
							// Shows the over-range message stored with Labels[2].
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 edits Labels[3] of m_smallthermoWidget.
					case 4:
						// Null means slot 4 is empty, so the create button is offered in place of
						// editing.
						if (m_smallthermoWidget.Labels[3] == null) {
							// Combo index 4 reads Labels[3]. With that entry null, the name box is
							// emptied first.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fifth combo item's caption as the text for the empty
							// Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Every editing control is switched off while Labels[3] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled, so an empty Labels[3] offers only the create
							// button.
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Drops any message that the previously selected slot displayed.
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] exists. Its name, text and colour are read before the
							// font, so a null label or Font on this entry leaves those earlier
							// boxes already updated when the exception stops the method.
							labelNametextBox.Text = m_smallthermoWidget.Labels[3].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[3].label.Text;
							// Copies Labels[3]'s ForeColor into the picker.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[3].label.ForeColor;
							fonttextBox.Text = m_smallthermoWidget.Labels[3].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[3].label.Font.Style;
							// A stored precision outside the up-down's range throws here.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[3].m_Precision;

							// The twelve editing controls are enabled for the filled Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is turned on, the reverse of the empty branch above.
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[3].overangeMsg;
						}
						// Ends case 4. Both branches have written the same six values and fourteen
						// flags.
						break;
					// Combo index 5 edits Labels[4] of m_smallthermoWidget.
					case 5:
						// Null means slot 5 is empty; create is enabled and delete is disabled.
						if (m_smallthermoWidget.Labels[4] == null) {
							// Combo index 5 maps to Labels[4] (5 − 1 = 4). A null entry starts
							// here by clearing the name.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision goes back to 1 for an empty Labels[4], matching every
							// other empty slot.
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables all editing controls while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create on; the empty Labels[4] can only be created from here.
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] is filled, so editing begins by showing its stored name.
							labelNametextBox.Text = m_smallthermoWidget.Labels[4].m_Name;
							// Shows Labels[4]'s current label text, not the combo caption.
							labeltextBox.Text = m_smallthermoWidget.Labels[4].label.Text;
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[4].label.ForeColor;
							// Same font format; a 9.75 point size shows as "9,75pt" in a
							// comma-decimal culture.
							fonttextBox.Text = m_smallthermoWidget.Labels[4].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[4].label.Font.Style;
							// The precision read from Labels[4] must fit the up-down. If it does
							// not, the enable flags keep their previous states.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[4].m_Precision;

							// Enables the name, text, clear-ID, colour, font and precision
							// controls for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is available for the existing Labels[4].
							labeldeleteBtn.Enabled = true;
							// The stored message for Labels[4] replaces whatever the box held
							// before.
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 edits Labels[5] of m_smallthermoWidget.
					case 6:
						// Null means slot 6 is empty; only the defaults are shown.
						if (m_smallthermoWidget.Labels[5] == null) {
							// Combo index 6 reads Labels[5]. When that entry is null, the name box
							// is cleared.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item's caption is proposed as the new label text.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Turns off all twelve editing controls for the empty Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only control enabled for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Clears the over-range box, because an empty slot carries no message.
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is non-null here, and its name is shown first.
							labelNametextBox.Text = m_smallthermoWidget.Labels[5].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[5].label.Text;
							// Shows the colour stored on Labels[5]'s label.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[5].label.ForeColor;
							// Same "Name, Size pt, Style" format as the other slots.
							fonttextBox.Text = m_smallthermoWidget.Labels[5].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[5].label.Font.Style;
							// Labels[5]'s precision is placed into the up-down. It must lie within
							// the control's range.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[5].m_Precision;

							// Editing controls come on for the filled Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is enabled because Labels[5] exists.
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[5].overangeMsg;
						}
						// Ends case 6; case 7 below reads Labels[6].
						break;
					// Combo index 7 edits Labels[6] of m_smallthermoWidget.
					case 7:
						// Null means slot 7 is empty and create is the one control enabled.
						if (m_smallthermoWidget.Labels[6] == null) {
							// Combo index 7 maps to Labels[6] (7 − 1 = 6). An empty entry starts
							// by clearing the name.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// An empty Labels[6] is shown with precision 1.
							labelsPrecisionnumericUpDown.Value = 1;

							// Every editing control is disabled while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists. Reading its m_Name is the first of several reads
							// from this entry.
							labelNametextBox.Text = m_smallthermoWidget.Labels[6].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour into the picker.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[6].label.ForeColor;
							fonttextBox.Text = m_smallthermoWidget.Labels[6].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[6].label.Font.Style;
							// The stored precision must lie within the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[6].m_Precision;

							// The twelve editing controls are enabled for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is turned on for the filled Labels[6].
							labeldeleteBtn.Enabled = true;
							// Shows Labels[6]'s stored over-range message.
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 edits Labels[7] of m_smallthermoWidget.
					case 8:
						// Null means slot 8 is empty; the proposed text comes from the combo
						// entry.
						if (m_smallthermoWidget.Labels[7] == null) {
							// Combo index 8 reads Labels[7]. A null entry clears the name first.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[7] requires an up-down range that
							// includes 1.
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for the empty Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled, making it the only enabled button for Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// An empty Labels[7] shows no over-range message.
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is non-null, so its name is displayed.
							labelNametextBox.Text = m_smallthermoWidget.Labels[7].m_Name;
							// Reads the text of Labels[7]'s label; a null label throws here.
							labeltextBox.Text = m_smallthermoWidget.Labels[7].label.Text;
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[7].label.ForeColor;
							// Same font format; Bold plus Underline prints "Bold, Underline".
							fonttextBox.Text = m_smallthermoWidget.Labels[7].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision into the up-down; out-of-range values
							// throw here.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[7].m_Precision;

							// Editing controls are enabled for the filled Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 edits Labels[8] of m_smallthermoWidget.
					case 9:
						// Null means slot 9 is empty; create on, delete off.
						if (m_smallthermoWidget.Labels[8] == null) {
							// Combo index 9 maps to Labels[8] (9 − 1 = 8). This line runs when
							// that entry is null.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The tenth combo item's caption is proposed as the text for
							// Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// All twelve editing controls are disabled for the empty Labels[8].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the one enabled control for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] is filled, and its stored name is shown.
							labelNametextBox.Text = m_smallthermoWidget.Labels[8].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[8].label.Text;
							// Shows Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smallthermoWidget.Labels[8].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[8].label.Font.Style;
							// Labels[8]'s precision must be inside the up-down's range, or the
							// flags below keep their previous states.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on because Labels[8] exists.
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[8].overangeMsg;
						}
						// Ends case 9; case 10 below reads the last entry this block uses.
						break;
					// Combo index 10 edits Labels[9], the last entry this block reads, so Labels
					// needs at least ten entries.
					case 10:
						// Null means slot 10 is empty, and create is the one control enabled.
						if (m_smallthermoWidget.Labels[9] == null) {
							// Combo index 10 maps to Labels[9] (10 − 1 = 9). A Labels array
							// shorter than ten throws IndexOutOfRangeException at the null test
							// just above.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The eleventh combo item's caption is proposed as the text for
							// Labels[9].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for the empty Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Clears the message box for the empty Labels[9].
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] exists. Its name is the first value copied into the
							// editor.
							labelNametextBox.Text = m_smallthermoWidget.Labels[9].m_Name;
							labeltextBox.Text = m_smallthermoWidget.Labels[9].label.Text;
							// Copies Labels[9]'s label colour into the picker.
							labelcolorPicker.SelectedColor = m_smallthermoWidget.Labels[9].label.ForeColor;
							// Same font format; the size follows the current culture.
							fonttextBox.Text = m_smallthermoWidget.Labels[9].label.Font.Name + ", " +
																 m_smallthermoWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_smallthermoWidget.Labels[9].label.Font.Style;
							// Shows Labels[9]'s precision, subject to the up-down's Minimum and
							// Maximum.
							labelsPrecisionnumericUpDown.Value = m_smallthermoWidget.Labels[9].m_Precision;

							// Enables editing for the filled Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							// The last filled-slot assignment in this block: it shows Labels[9]'s
							// stored message.
							labelOverrangetextBox.Text = m_smallthermoWidget.Labels[9].overangeMsg;
						}
						// Ends case 10. Any combo index above 10 matches no inner case and leaves
						// every control as it was.
						break;
				}
				// Leaves the SmallThermometer block. Each of the seven blocks below repeats the
				// same slot logic against its own widget field.
				break;
				// LargeThermometer reads m_thermoWidget. That field must be set while this type is
				// current, and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The LargeThermometer slot zero clears the name box without reading
						// m_thermoWidget, so it works even if that field is unassigned.
						labelNametextBox.Text = "";
						// Blanks the text box; only empty slots propose the combo caption as text.
						labeltextBox.Text = "";
						// Black here matches the empty-slot default.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// The font box is emptied for the no-label entry instead of showing the
						// default description.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Starts switching off all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create stays off for slot zero, unlike an empty LargeThermometer slot.
						labelcreateBtn.Enabled = false;
						// Delete is off too, so neither button is enabled for the no-label entry.
						labeldeleteBtn.Enabled = false;
						// Only the over-range text is reset here, not its Enabled state.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the LargeThermometer block.
						break;
					// Combo index 1 reads Labels[0] of m_thermoWidget. A null entry offers create
					// with everything else disabled; a filled one enables editing and delete.
					case 1:
						// Reads m_thermoWidget first. If that field is unassigned, this throws
						// NullReferenceException before any control changes, so the editor still
						// shows the previous slot.
						if (m_thermoWidget.Labels[0] == null) {
							// Labels[0] is empty; its name box starts blank.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// For combo index 1, SelectedItem is the second combo item, which is
							// proposed as Labels[0]'s text.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// All editing controls are disabled for the empty Labels[0] of
							// m_thermoWidget.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// No message is stored for an empty slot, so the box is cleared.
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_thermoWidget exists, and its name is shown first.
							labelNametextBox.Text = m_thermoWidget.Labels[0].m_Name;
							// Takes the text from the stored label, which needs that label to be
							// non-null.
							labeltextBox.Text = m_thermoWidget.Labels[0].label.Text;
							// Shows the foreground colour of Labels[0]'s label.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 10 point Bold gives "Arial, 10pt,
							// Bold".
							fonttextBox.Text = m_thermoWidget.Labels[0].label.Font.Name + ", " +
																 m_thermoWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[0].label.Font.Style;
							// Loads the stored precision. A value outside the up-down's range
							// throws, and the flags below are skipped.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[0].m_Precision;

							// Enables editing for the filled Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is enabled for the existing Labels[0].
							labeldeleteBtn.Enabled = true;
							// Shows Labels[0]'s over-range message; a null message appears as an
							// empty box.
							labelOverrangetextBox.Text = m_thermoWidget.Labels[0].overangeMsg;
						}
						// Ends case 1 of the LargeThermometer block.
						break;
					// Combo index 2 reads Labels[1] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 2:
						// Combo index 2 tests Labels[1] (2 − 1 = 1). A Labels array of length 1
						// would throw here.
						if (m_thermoWidget.Labels[1] == null) {
							// The name box is cleared for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the third combo item as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls while Labels[1] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is non-null, so its stored name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[1].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[1].label.Text;
							// Copies Labels[1]'s ForeColor to the picker.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_thermoWidget.Labels[1].label.Font.Name + ", " +
																 m_thermoWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must be within the control's range.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[1].m_Precision;

							// Editing controls are turned on for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for the filled Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[1].overangeMsg;
						}
						// Ends case 2 of the LargeThermometer block.
						break;
					// Combo index 3 reads Labels[2] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 3:
						// Combo index 3 tests Labels[2]; a null entry takes the empty-slot branch.
						if (m_thermoWidget.Labels[2] == null) {
							// Clears the name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fourth combo item is proposed as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Switches off the twelve editing controls for the empty Labels[2].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is loaded.
							labelNametextBox.Text = m_thermoWidget.Labels[2].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[2].label.Text;
							// Shows the foreground colour of Labels[2]'s label.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[2].label.ForeColor;
							// Reads Font three times; a null Font throws here after the name, text
							// and colour have already changed.
							fonttextBox.Text = m_thermoWidget.Labels[2].label.Font.Name + ", " +
																 m_thermoWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[2].m_Precision;

							// Enables editing for the filled Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							// Displays Labels[2]'s over-range message.
							labelOverrangetextBox.Text = m_thermoWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 4:
						// Combo index 4 tests Labels[3] (4 − 1 = 3).
						if (m_thermoWidget.Labels[3] == null) {
							// An empty Labels[3] starts with a blank name.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[3] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[3].m_Name;
							// Reads Labels[3]'s label text, not the combo caption.
							labeltextBox.Text = m_thermoWidget.Labels[3].label.Text;
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[3].label.ForeColor;
							// Same font format; Bold plus Italic prints "Bold, Italic".
							fonttextBox.Text = m_thermoWidget.Labels[3].label.Font.Name + ", " +
																 m_thermoWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[3].m_Precision;

							// Turns on the editing controls for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is enabled for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 5:
						// Combo index 5 tests Labels[4]; null means the slot is empty.
						if (m_thermoWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for the empty Labels[4].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Clears the message box for the empty Labels[4].
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its stored name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[4].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[4].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_thermoWidget.Labels[4].label.Font.Name + ", " +
																 m_thermoWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision; out-of-range values throw before the
							// flags below are set.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 6:
						// Combo index 6 tests Labels[5] (6 − 1 = 5).
						if (m_thermoWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// All editing controls are disabled while Labels[5] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the one enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// A null m_Name shows as an empty name box.
							labelNametextBox.Text = m_thermoWidget.Labels[5].m_Name;
							// Shows the text of Labels[5]'s label; a null label throws here, after
							// the name box has already changed.
							labeltextBox.Text = m_thermoWidget.Labels[5].label.Text;
							// Copies Labels[5]'s ForeColor into the picker.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[5].label.ForeColor;
							// Builds the font description from Labels[5]'s Font name, size and
							// style.
							fonttextBox.Text = m_thermoWidget.Labels[5].label.Font.Name + ", " +
																 m_thermoWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[5].m_Precision;

							// Enables editing for the filled Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							// Shows Labels[5]'s stored over-range message.
							labelOverrangetextBox.Text = m_thermoWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 7:
						// Combo index 7 tests Labels[6]; an empty entry takes this branch.
						if (m_thermoWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing for the empty Labels[6].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] is filled, and its name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[6].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[6].label.Text;
							// Shows the colour of Labels[6]'s label.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[6].label.ForeColor;
							// Same font format; 8.25 shows as "8,25pt" where the comma is the
							// decimal separator.
							fonttextBox.Text = m_thermoWidget.Labels[6].label.Font.Name + ", " +
																 m_thermoWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[6].label.Font.Style;
							// Loads Labels[6]'s precision.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[6].m_Precision;

							// Turns on the editing controls for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 8:
						// Combo index 8 tests Labels[7] (8 − 1 = 7).
						if (m_thermoWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							// Clears the message for the empty Labels[7].
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] exists, so its name is loaded.
							labelNametextBox.Text = m_thermoWidget.Labels[7].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[7].label.Text;
							// Copies Labels[7]'s foreground colour.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[7].label.ForeColor;
							// Builds Labels[7]'s font description in the shared "Name, Size pt,
							// Style" layout.
							fonttextBox.Text = m_thermoWidget.Labels[7].label.Font.Name + ", " +
																 m_thermoWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[7].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[7].m_Precision;

							// Enables editing for the filled Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_thermoWidget; null offers create, a label
					// enables editing.
					case 9:
						// Combo index 9 tests Labels[8]; null means an empty slot.
						if (m_thermoWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] is filled, and its stored name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[8].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[8].label.Text;
							// Shows Labels[8]'s label colour.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_thermoWidget.Labels[8].label.Font.Name + ", " +
																 m_thermoWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision; it must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_thermoWidget, the highest index this
					// block uses.
					case 10:
						// Combo index 10 tests Labels[9] (10 − 1 = 9); m_thermoWidget.Labels needs
						// at least ten entries.
						if (m_thermoWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9], as in every other empty slot.
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The proposed text is the combo item cast to string, so the items
							// must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// The default font description is shown for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 is the empty-slot default.
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for the empty Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] exists, so its name is shown.
							labelNametextBox.Text = m_thermoWidget.Labels[9].m_Name;
							labeltextBox.Text = m_thermoWidget.Labels[9].label.Text;
							// Copies Labels[9]'s foreground colour.
							labelcolorPicker.SelectedColor = m_thermoWidget.Labels[9].label.ForeColor;
							// Builds the font description from Labels[9]'s Font; a null Font
							// throws here.
							fonttextBox.Text = m_thermoWidget.Labels[9].label.Font.Name + ", " +
																 m_thermoWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_thermoWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_thermoWidget.Labels[9].m_Precision;

							// Enables editing for the filled Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_thermoWidget.Labels[9].overangeMsg;
						}
						// Ends case 10; higher combo indexes have no case in this block.
						break;
				}
				// Leaves the LargeThermometer block.
				break;
				// SmallDigital reads m_smalldigitalWidget. That field must be set while this type is
				// current, and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.SmallDigital:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The SmallDigital slot zero starts by blanking the name. It never reads
						// m_smalldigitalWidget, so an unassigned field does not affect it.
						labelNametextBox.Text = "";
						// Clears the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the picker to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box; empty slots show the default description instead.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the SmallDigital block.
						labelcreateBtn.Enabled = false;
						// Delete is off as well.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the SmallDigital block.
						break;
					// Combo index 1 reads Labels[0] of m_smalldigitalWidget. A null entry offers
					// create; a filled one enables editing and delete.
					case 1:
						// Reads m_smalldigitalWidget before anything else in this case. An
						// unassigned field throws here with every control still unchanged.
						if (m_smalldigitalWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item (index 1) as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_smalldigitalWidget exists, and its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[0].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour into the picker.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 11 point Underline gives "Arial, 11pt,
							// Underline".
							fonttextBox.Text = m_smalldigitalWidget.Labels[0].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision; an out-of-range value leaves the flags
							// below unset.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							// Shows Labels[0]'s stored message.
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_smalldigitalWidget.
						if (m_smalldigitalWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the third combo item as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// All editing controls are off while Labels[1] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] exists, so its name is loaded.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[1].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_smalldigitalWidget.Labels[1].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_smalldigitalWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fourth combo item is proposed as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[2].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] is filled, and its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[2].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[2].label.ForeColor;
							// Builds the font description for Labels[2]; the size part follows the
							// current culture.
							fonttextBox.Text = m_smalldigitalWidget.Labels[2].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 4:
						// Combo index 4 tests Labels[3]; a null entry means an empty slot.
						if (m_smalldigitalWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fifth combo item as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing for the empty Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] exists, so its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[3].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[3].label.ForeColor;
							// Same font format; combined styles print comma-separated.
							fonttextBox.Text = m_smalldigitalWidget.Labels[3].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[3].m_Precision;

							// Turns on the editing controls for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_smalldigitalWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The sixth combo item is proposed as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[4].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[4].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smalldigitalWidget.Labels[4].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision; it must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 6:
						// Combo index 6 tests Labels[5].
						if (m_smalldigitalWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the seventh combo item as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for the empty Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] exists, so its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[5].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[5].label.ForeColor;
							// Same font format; 12 point Regular gives "Arial, 12pt, Regular".
							fonttextBox.Text = m_smalldigitalWidget.Labels[5].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_smalldigitalWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The eighth combo item is proposed as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[6].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[6].label.ForeColor;
							// Builds Labels[6]'s font description from its Font.
							fonttextBox.Text = m_smalldigitalWidget.Labels[6].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 8:
						// Combo index 8 tests Labels[7]; null takes the empty-slot branch.
						if (m_smalldigitalWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the ninth combo item as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] exists, so its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[7].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[7].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smalldigitalWidget.Labels[7].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_smalldigitalWidget; null offers create, a
					// label enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_smalldigitalWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The tenth combo item is proposed as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is enabled for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[8].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[8].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_smalldigitalWidget.Labels[8].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision; out-of-range values throw before the
							// flags are set.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_smalldigitalWidget, the highest index
					// this block uses.
					case 10:
						// Combo index 10 tests Labels[9], which needs at least ten entries in
						// m_smalldigitalWidget.Labels.
						if (m_smalldigitalWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// The default font description is shown for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] exists, so its name is shown.
							labelNametextBox.Text = m_smalldigitalWidget.Labels[9].m_Name;
							labeltextBox.Text = m_smalldigitalWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldigitalWidget.Labels[9].label.ForeColor;
							// Builds the font description for Labels[9].
							fonttextBox.Text = m_smalldigitalWidget.Labels[9].label.Font.Name + ", " +
																 m_smalldigitalWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_smalldigitalWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldigitalWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldigitalWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the SmallDigital block.
						break;
				}
				// Leaves the SmallDigital block.
				break;
				// LargeDigital reads m_digitalWidget. That field must be set while this type is
				// current, and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.LargeDigital:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The LargeDigital slot zero clears the name without touching
						// m_digitalWidget.
						labelNametextBox.Text = "";
						// Blanks the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the colour to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the LargeDigital block.
						labelcreateBtn.Enabled = false;
						// Delete is off too.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the LargeDigital block.
						break;
					// Combo index 1 reads Labels[0] of m_digitalWidget. A null entry offers
					// create; a filled one enables editing and delete.
					case 1:
						// The first read of m_digitalWidget in this case. An unassigned field
						// throws here before any control is touched.
						if (m_digitalWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_digitalWidget exists, and its name is shown.
							labelNametextBox.Text = m_digitalWidget.Labels[0].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 14 point Bold gives "Arial, 14pt,
							// Bold".
							fonttextBox.Text = m_digitalWidget.Labels[0].label.Font.Name + ", " +
																 m_digitalWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_digitalWidget.
						if (m_digitalWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The third combo item is proposed as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[1].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is filled, and its name is loaded.
							labelNametextBox.Text = m_digitalWidget.Labels[1].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_digitalWidget.Labels[1].label.Font.Name + ", " +
																 m_digitalWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must fit the up-down.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_digitalWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fourth combo item as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[2] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is shown.
							labelNametextBox.Text = m_digitalWidget.Labels[2].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[2].label.ForeColor;
							// Builds Labels[2]'s font description.
							fonttextBox.Text = m_digitalWidget.Labels[2].label.Font.Name + ", " +
																 m_digitalWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 4:
						// Combo index 4 tests Labels[3].
						if (m_digitalWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is loaded.
							labelNametextBox.Text = m_digitalWidget.Labels[3].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[3].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_digitalWidget.Labels[3].label.Font.Name + ", " +
																 m_digitalWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[3].m_Precision;

							// Enables editing for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_digitalWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its name is shown.
							labelNametextBox.Text = m_digitalWidget.Labels[4].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[4].label.ForeColor;
							// Same font format; 9.75 shows as "9,75pt" in a comma-decimal culture.
							fonttextBox.Text = m_digitalWidget.Labels[4].label.Font.Name + ", " +
																 m_digitalWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 6:
						// Combo index 6 tests Labels[5]; null means the slot is empty.
						if (m_digitalWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is filled, and its name is loaded.
							labelNametextBox.Text = m_digitalWidget.Labels[5].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[5].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_digitalWidget.Labels[5].label.Font.Name + ", " +
																 m_digitalWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision; an out-of-range value throws here.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_digitalWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists, so its name is shown.
							labelNametextBox.Text = m_digitalWidget.Labels[6].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[6].label.ForeColor;
							// Builds the font description for Labels[6].
							fonttextBox.Text = m_digitalWidget.Labels[6].label.Font.Name + ", " +
																 m_digitalWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 8:
						// Combo index 8 tests Labels[7].
						if (m_digitalWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is filled, and its name is loaded.
							labelNametextBox.Text = m_digitalWidget.Labels[7].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[7].label.ForeColor;
							// Same font format; Italic plus Strikeout prints "Italic, Strikeout".
							fonttextBox.Text = m_digitalWidget.Labels[7].label.Font.Name + ", " +
																 m_digitalWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_digitalWidget; null offers create, a
					// label enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_digitalWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] exists, so its name is shown.
							labelNametextBox.Text = m_digitalWidget.Labels[8].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_digitalWidget.Labels[8].label.Font.Name + ", " +
																 m_digitalWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_digitalWidget, the highest index this
					// block uses.
					case 10:
						// Combo index 10 tests Labels[9], so m_digitalWidget.Labels needs at least
						// ten entries.
						if (m_digitalWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// Shows the default font description for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] is filled, and its name is loaded.
							labelNametextBox.Text = m_digitalWidget.Labels[9].m_Name;
							labeltextBox.Text = m_digitalWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_digitalWidget.Labels[9].label.ForeColor;
							// Builds Labels[9]'s font description.
							fonttextBox.Text = m_digitalWidget.Labels[9].label.Font.Name + ", " +
																 m_digitalWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_digitalWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_digitalWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_digitalWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the LargeDigital block.
						break;
				}
				// Leaves the LargeDigital block.
				break;
				// SmallDisplayDouble reads m_smalldoubleWidget. That field must be set while this type is
				// current, and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The SmallDisplayDouble slot zero blanks the name without reading
						// m_smalldoubleWidget.
						labelNametextBox.Text = "";
						// Clears the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the colour to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the SmallDisplayDouble block.
						labelcreateBtn.Enabled = false;
						// Delete is off as well.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the SmallDisplayDouble block.
						break;
					// Combo index 1 reads Labels[0] of m_smalldoubleWidget. A null entry offers
					// create; a filled one enables editing and delete.
					case 1:
						// The first read of m_smalldoubleWidget in this case. If the field is
						// unassigned, this throws with the editor still unchanged.
						if (m_smalldoubleWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_smalldoubleWidget exists, and its name is shown.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[0].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 10 point Regular gives "Arial, 10pt,
							// Regular".
							fonttextBox.Text = m_smalldoubleWidget.Labels[0].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_smalldoubleWidget.
						if (m_smalldoubleWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The third combo item is proposed as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[1].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[1].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_smalldoubleWidget.Labels[1].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must fit the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_smalldoubleWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fourth combo item as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[2] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is shown.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[2].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[2].label.ForeColor;
							// Builds Labels[2]'s font description.
							fonttextBox.Text = m_smalldoubleWidget.Labels[2].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 4:
						// Combo index 4 tests Labels[3].
						if (m_smalldoubleWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[3].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[3].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smalldoubleWidget.Labels[3].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[3].m_Precision;

							// Enables editing for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_smalldoubleWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its name is shown.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[4].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[4].label.ForeColor;
							// Same font format; combined styles print comma-separated.
							fonttextBox.Text = m_smalldoubleWidget.Labels[4].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 6:
						// Combo index 6 tests Labels[5]; null means an empty slot.
						if (m_smalldoubleWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[5].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[5].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smalldoubleWidget.Labels[5].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision; an out-of-range value throws here.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_smalldoubleWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists, so its name is shown.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[6].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[6].label.ForeColor;
							// Builds the font description for Labels[6].
							fonttextBox.Text = m_smalldoubleWidget.Labels[6].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 8:
						// Combo index 8 tests Labels[7].
						if (m_smalldoubleWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[7].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[7].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_smalldoubleWidget.Labels[7].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_smalldoubleWidget; null offers create, a
					// label enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_smalldoubleWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] exists, so its name is shown.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[8].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smalldoubleWidget.Labels[8].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_smalldoubleWidget, the highest index
					// this block uses.
					case 10:
						// Combo index 10 tests Labels[9], so m_smalldoubleWidget.Labels needs at
						// least ten entries.
						if (m_smalldoubleWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// Shows the default font description for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] is filled, and its name is loaded.
							labelNametextBox.Text = m_smalldoubleWidget.Labels[9].m_Name;
							labeltextBox.Text = m_smalldoubleWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_smalldoubleWidget.Labels[9].label.ForeColor;
							// Builds Labels[9]'s font description.
							fonttextBox.Text = m_smalldoubleWidget.Labels[9].label.Font.Name + ", " +
																 m_smalldoubleWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_smalldoubleWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smalldoubleWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smalldoubleWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the SmallDisplayDouble block.
						break;
				}
				// Leaves the SmallDisplayDouble block.
				break;
				// LargeDisplayDouble reads m_doubleWidget. That field must be set while this type is current, and
				// its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The LargeDisplayDouble slot zero clears the name without reading
						// m_doubleWidget.
						labelNametextBox.Text = "";
						// Blanks the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the colour to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the LargeDisplayDouble block.
						labelcreateBtn.Enabled = false;
						// Delete is off too.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the LargeDisplayDouble block.
						break;
					// Combo index 1 reads Labels[0] of m_doubleWidget. A null entry offers create;
					// a filled one enables editing and delete.
					case 1:
						// The first read of m_doubleWidget in this case. An unassigned field
						// throws here before any control changes.
						if (m_doubleWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_doubleWidget exists, and its name is shown.
							labelNametextBox.Text = m_doubleWidget.Labels[0].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 16 point Bold gives "Arial, 16pt,
							// Bold".
							fonttextBox.Text = m_doubleWidget.Labels[0].label.Font.Name + ", " +
																 m_doubleWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_doubleWidget.
						if (m_doubleWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The third combo item is proposed as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[1].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is filled, and its name is loaded.
							labelNametextBox.Text = m_doubleWidget.Labels[1].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_doubleWidget.Labels[1].label.Font.Name + ", " +
																 m_doubleWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must fit the up-down.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_doubleWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fourth combo item as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[2] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is shown.
							labelNametextBox.Text = m_doubleWidget.Labels[2].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[2].label.ForeColor;
							// Builds Labels[2]'s font description.
							fonttextBox.Text = m_doubleWidget.Labels[2].label.Font.Name + ", " +
																 m_doubleWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 4:
						// Combo index 4 tests Labels[3].
						if (m_doubleWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is loaded.
							labelNametextBox.Text = m_doubleWidget.Labels[3].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[3].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_doubleWidget.Labels[3].label.Font.Name + ", " +
																 m_doubleWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[3].m_Precision;

							// Enables editing for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_doubleWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its name is shown.
							labelNametextBox.Text = m_doubleWidget.Labels[4].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[4].label.ForeColor;
							// Same font format; 8.25 shows as "8,25pt" in a comma-decimal culture.
							fonttextBox.Text = m_doubleWidget.Labels[4].label.Font.Name + ", " +
																 m_doubleWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 6:
						// Combo index 6 tests Labels[5]; null means an empty slot.
						if (m_doubleWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is filled, and its name is loaded.
							labelNametextBox.Text = m_doubleWidget.Labels[5].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[5].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_doubleWidget.Labels[5].label.Font.Name + ", " +
																 m_doubleWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision; an out-of-range value throws here.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_doubleWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists, so its name is shown.
							labelNametextBox.Text = m_doubleWidget.Labels[6].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[6].label.ForeColor;
							// Builds the font description for Labels[6].
							fonttextBox.Text = m_doubleWidget.Labels[6].label.Font.Name + ", " +
																 m_doubleWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 8:
						// Combo index 8 tests Labels[7].
						if (m_doubleWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is filled, and its name is loaded.
							labelNametextBox.Text = m_doubleWidget.Labels[7].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[7].label.ForeColor;
							// Same font format; Bold plus Italic prints "Bold, Italic".
							fonttextBox.Text = m_doubleWidget.Labels[7].label.Font.Name + ", " +
																 m_doubleWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_doubleWidget; null offers create, a label
					// enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_doubleWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] exists, so its name is shown.
							labelNametextBox.Text = m_doubleWidget.Labels[8].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_doubleWidget.Labels[8].label.Font.Name + ", " +
																 m_doubleWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_doubleWidget, the highest index this
					// block uses.
					case 10:
						// Combo index 10 tests Labels[9], so m_doubleWidget.Labels needs at least
						// ten entries.
						if (m_doubleWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// Shows the default font description for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] is filled, and its name is loaded.
							labelNametextBox.Text = m_doubleWidget.Labels[9].m_Name;
							labeltextBox.Text = m_doubleWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_doubleWidget.Labels[9].label.ForeColor;
							// Builds Labels[9]'s font description.
							fonttextBox.Text = m_doubleWidget.Labels[9].label.Font.Name + ", " +
																 m_doubleWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_doubleWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_doubleWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_doubleWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the LargeDisplayDouble block.
						break;
				}
				// Leaves the LargeDisplayDouble block.
				break;
				// LargeBar reads m_barWidget. That field must be set while this type is current,
				// and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.LargeBar:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The LargeBar slot zero blanks the name without reading m_barWidget.
						labelNametextBox.Text = "";
						// Clears the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the colour to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the LargeBar block.
						labelcreateBtn.Enabled = false;
						// Delete is off as well.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the LargeBar block.
						break;
					// Combo index 1 reads Labels[0] of m_barWidget. A null entry offers create; a
					// filled one enables editing and delete.
					case 1:
						// The first read of m_barWidget in this case. If the field is unassigned,
						// this throws with the editor still unchanged.
						if (m_barWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_barWidget exists, and its name is shown.
							labelNametextBox.Text = m_barWidget.Labels[0].m_Name;
							labeltextBox.Text = m_barWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 9 point Italic gives "Arial, 9pt,
							// Italic".
							fonttextBox.Text = m_barWidget.Labels[0].label.Font.Name + ", " +
																 m_barWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_barWidget; null offers create, a label
					// enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_barWidget.
						if (m_barWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The third combo item is proposed as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[1].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is filled, and its name is loaded.
							labelNametextBox.Text = m_barWidget.Labels[1].m_Name;
							labeltextBox.Text = m_barWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_barWidget.Labels[1].label.Font.Name + ", " +
																 m_barWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must fit the up-down.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_barWidget; null offers create, a label
					// enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_barWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fourth combo item as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[2] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is shown.
							labelNametextBox.Text = m_barWidget.Labels[2].m_Name;
							labeltextBox.Text = m_barWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[2].label.ForeColor;
							// Builds Labels[2]'s font description.
							fonttextBox.Text = m_barWidget.Labels[2].label.Font.Name + ", " +
																 m_barWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_barWidget; null offers create, a label
					// enables editing.
					case 4:
						// Combo index 4 tests Labels[3].
						if (m_barWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is loaded.
							labelNametextBox.Text = m_barWidget.Labels[3].m_Name;
							labeltextBox.Text = m_barWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[3].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_barWidget.Labels[3].label.Font.Name + ", " +
																 m_barWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[3].m_Precision;

							// Enables editing for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_barWidget; null offers create, a label
					// enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_barWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its name is shown.
							labelNametextBox.Text = m_barWidget.Labels[4].m_Name;
							labeltextBox.Text = m_barWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[4].label.ForeColor;
							// Same font format; combined styles print comma-separated.
							fonttextBox.Text = m_barWidget.Labels[4].label.Font.Name + ", " +
																 m_barWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_barWidget; null offers create, a label
					// enables editing.
					case 6:
						// Combo index 6 tests Labels[5]; null means an empty slot.
						if (m_barWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is filled, and its name is loaded.
							labelNametextBox.Text = m_barWidget.Labels[5].m_Name;
							labeltextBox.Text = m_barWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[5].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_barWidget.Labels[5].label.Font.Name + ", " +
																 m_barWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision; an out-of-range value throws here.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_barWidget; null offers create, a label
					// enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_barWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists, so its name is shown.
							labelNametextBox.Text = m_barWidget.Labels[6].m_Name;
							labeltextBox.Text = m_barWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[6].label.ForeColor;
							// Builds the font description for Labels[6].
							fonttextBox.Text = m_barWidget.Labels[6].label.Font.Name + ", " +
																 m_barWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_barWidget; null offers create, a label
					// enables editing.
					case 8:
						// Combo index 8 tests Labels[7].
						if (m_barWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is filled, and its name is loaded.
							labelNametextBox.Text = m_barWidget.Labels[7].m_Name;
							labeltextBox.Text = m_barWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[7].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_barWidget.Labels[7].label.Font.Name + ", " +
																 m_barWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_barWidget; null offers create, a label
					// enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_barWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] exists, so its name is shown.
							labelNametextBox.Text = m_barWidget.Labels[8].m_Name;
							labeltextBox.Text = m_barWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_barWidget.Labels[8].label.Font.Name + ", " +
																 m_barWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_barWidget, the highest index this block
					// uses.
					case 10:
						// Combo index 10 tests Labels[9], so m_barWidget.Labels needs at least ten
						// entries.
						if (m_barWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// Shows the default font description for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] is filled, and its name is loaded.
							labelNametextBox.Text = m_barWidget.Labels[9].m_Name;
							labeltextBox.Text = m_barWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_barWidget.Labels[9].label.ForeColor;
							// Builds Labels[9]'s font description.
							fonttextBox.Text = m_barWidget.Labels[9].label.Font.Name + ", " +
																 m_barWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_barWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_barWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_barWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the LargeBar block.
						break;
				}
				// Leaves the LargeBar block; SmallBar below is the last type this method handles.
				break;
				// SmallBar reads m_smallbarWidget. That field must be set while this type is
				// current, and its Labels must hold at least ten entries.
				case (int)WidgetConfigDlg.Widget.SmallBar:
				// Index 0 is the no-label entry, and indexes 1 to 10 map to Labels[0] to
				// Labels[9]; any other index changes nothing.
				switch (index) {
					// Slot zero blanks and disables everything, create and delete included.
					case 0:
						// The SmallBar slot zero clears the name without reading m_smallbarWidget.
						labelNametextBox.Text = "";
						// Blanks the text box for the no-label entry.
						labeltextBox.Text = "";
						// Resets the colour to Black.
						labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
						// Empties the font box.
						fonttextBox.Text = "";
						// Precision resets to 1, which must lie inside the up-down's range.
						labelsPrecisionnumericUpDown.Value = 1;

						// Disables all twelve editing controls for the no-label entry.
						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						labelTextLabel.Enabled = false;
						labeltextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;
						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;
						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;
						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;
						// Create is off for slot zero in the SmallBar block.
						labelcreateBtn.Enabled = false;
						// Delete is off too.
						labeldeleteBtn.Enabled = false;
						// The over-range text is cleared; its Enabled state is left as it was.
						labelOverrangetextBox.Text = "";

						// Ends slot zero of the SmallBar block.
						break;
					// Combo index 1 reads Labels[0] of m_smallbarWidget. A null entry offers
					// create; a filled one enables editing and delete.
					case 1:
						// The first read of m_smallbarWidget in this case. An unassigned field
						// throws here before any control changes.
						if (m_smallbarWidget.Labels[0] == null) {
							// Blank name for the empty Labels[0].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the second combo item as the text for Labels[0].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[0] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[0].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[0] of m_smallbarWidget exists, and its name is shown.
							labelNametextBox.Text = m_smallbarWidget.Labels[0].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[0].label.Text;
							// Copies Labels[0]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[0].label.ForeColor;
							// "Name, Size pt, Style"; Arial 10 point Underline gives "Arial, 10pt,
							// Underline".
							fonttextBox.Text = m_smallbarWidget.Labels[0].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[0].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[0].label.Font.Style;
							// Loads Labels[0]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[0].m_Precision;

							// Enables editing for Labels[0].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[0].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[0].overangeMsg;
						}
						break;
					// Combo index 2 reads Labels[1] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 2:
						// Combo index 2 tests Labels[1] of m_smallbarWidget.
						if (m_smallbarWidget.Labels[1] == null) {
							// Clears the name for the empty Labels[1].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The third combo item is proposed as the text for Labels[1].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[1].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[1].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[1] is filled, and its name is loaded.
							labelNametextBox.Text = m_smallbarWidget.Labels[1].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[1].label.Text;
							// Shows Labels[1]'s label colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[1].label.ForeColor;
							// Same font format, with the size in the current culture.
							fonttextBox.Text = m_smallbarWidget.Labels[1].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[1].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[1].label.Font.Style;
							// Loads Labels[1]'s precision; it must fit the up-down.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[1].m_Precision;

							// Enables editing for Labels[1].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[1].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[1].overangeMsg;
						}
						break;
					// Combo index 3 reads Labels[2] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 3:
						// Combo index 3 tests Labels[2] (3 − 1 = 2).
						if (m_smallbarWidget.Labels[2] == null) {
							// Blank name for the empty Labels[2].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the fourth combo item as the text for Labels[2].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[2] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[2].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[2] exists, so its name is shown.
							labelNametextBox.Text = m_smallbarWidget.Labels[2].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[2].label.Text;
							// Copies Labels[2]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[2].label.ForeColor;
							// Builds Labels[2]'s font description.
							fonttextBox.Text = m_smallbarWidget.Labels[2].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[2].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[2].label.Font.Style;
							// A precision outside the up-down's range throws
							// ArgumentOutOfRangeException.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[2].m_Precision;

							// Enables editing for Labels[2].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[2].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[2].overangeMsg;
						}
						break;
					// Combo index 4 reads Labels[3] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 4:
						// Combo index 4 tests Labels[3].
						if (m_smallbarWidget.Labels[3] == null) {
							// Clears the name for the empty Labels[3].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The fifth combo item is proposed as the text for Labels[3].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[3].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[3].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[3] is filled, and its name is loaded.
							labelNametextBox.Text = m_smallbarWidget.Labels[3].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[3].label.Text;
							// Shows Labels[3]'s label colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[3].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smallbarWidget.Labels[3].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[3].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[3].label.Font.Style;
							// Loads Labels[3]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[3].m_Precision;

							// Enables editing for Labels[3].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[3].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[3].overangeMsg;
						}
						break;
					// Combo index 5 reads Labels[4] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 5:
						// Combo index 5 tests Labels[4] (5 − 1 = 4).
						if (m_smallbarWidget.Labels[4] == null) {
							// Blank name for the empty Labels[4].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the sixth combo item as the text for Labels[4].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[4] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[4].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[4] exists, so its name is shown.
							labelNametextBox.Text = m_smallbarWidget.Labels[4].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[4].label.Text;
							// Copies Labels[4]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[4].label.ForeColor;
							// Same font format; 9.75 shows as "9,75pt" in a comma-decimal culture.
							fonttextBox.Text = m_smallbarWidget.Labels[4].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[4].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[4].label.Font.Style;
							// Loads Labels[4]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[4].m_Precision;

							// Enables editing for Labels[4].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[4].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[4].overangeMsg;
						}
						break;
					// Combo index 6 reads Labels[5] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 6:
						// Combo index 6 tests Labels[5]; null means an empty slot.
						if (m_smallbarWidget.Labels[5] == null) {
							// Clears the name for the empty Labels[5].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The seventh combo item is proposed as the text for Labels[5].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[5].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[5].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[5] is filled, and its name is loaded.
							labelNametextBox.Text = m_smallbarWidget.Labels[5].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[5].label.Text;
							// Shows Labels[5]'s label colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[5].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smallbarWidget.Labels[5].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[5].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[5].label.Font.Style;
							// Loads Labels[5]'s precision; an out-of-range value throws here.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[5].m_Precision;

							// Enables editing for Labels[5].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[5].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[5].overangeMsg;
						}
						break;
					// Combo index 7 reads Labels[6] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 7:
						// Combo index 7 tests Labels[6] (7 − 1 = 6).
						if (m_smallbarWidget.Labels[6] == null) {
							// Blank name for the empty Labels[6].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the eighth combo item as the text for Labels[6].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[6] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[6].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[6] exists, so its name is shown.
							labelNametextBox.Text = m_smallbarWidget.Labels[6].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[6].label.Text;
							// Copies Labels[6]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[6].label.ForeColor;
							// Builds the font description for Labels[6].
							fonttextBox.Text = m_smallbarWidget.Labels[6].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[6].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[6].label.Font.Style;
							// The stored precision must fit the up-down's range.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[6].m_Precision;

							// Enables editing for Labels[6].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[6].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[6].overangeMsg;
						}
						break;
					// Combo index 8 reads Labels[7] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 8:
						// Combo index 8 tests Labels[7].
						if (m_smallbarWidget.Labels[7] == null) {
							// Clears the name for the empty Labels[7].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The ninth combo item is proposed as the text for Labels[7].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the twelve editing controls for Labels[7].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[7].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[7] is filled, and its name is loaded.
							labelNametextBox.Text = m_smallbarWidget.Labels[7].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[7].label.Text;
							// Shows Labels[7]'s label colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[7].label.ForeColor;
							// Same font format; Bold plus Strikeout prints "Bold, Strikeout".
							fonttextBox.Text = m_smallbarWidget.Labels[7].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[7].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[7].label.Font.Style;
							// Loads Labels[7]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[7].m_Precision;

							// Enables editing for Labels[7].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[7].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[7].overangeMsg;
						}
						break;
					// Combo index 9 reads Labels[8] of m_smallbarWidget; null offers create, a
					// label enables editing.
					case 9:
						// Combo index 9 tests Labels[8] (9 − 1 = 8).
						if (m_smallbarWidget.Labels[8] == null) {
							// Blank name for the empty Labels[8].
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// Proposes the tenth combo item as the text for Labels[8].
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables editing while Labels[8] is empty.
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is the only enabled button for the empty Labels[8].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[8] exists, so its name is shown.
							labelNametextBox.Text = m_smallbarWidget.Labels[8].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[8].label.Text;
							// Copies Labels[8]'s foreground colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[8].label.ForeColor;
							// Same font format as the other slots.
							fonttextBox.Text = m_smallbarWidget.Labels[8].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[8].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[8].label.Font.Style;
							// Loads Labels[8]'s precision into the up-down.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[8].m_Precision;

							// Enables editing for Labels[8].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[8].
							labeldeleteBtn.Enabled = true;
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[8].overangeMsg;
						}
						break;
					// Combo index 10 reads Labels[9] of m_smallbarWidget, the highest index this
					// block uses.
					case 10:
						// Combo index 10 tests Labels[9], so m_smallbarWidget.Labels needs at
						// least ten entries.
						if (m_smallbarWidget.Labels[9] == null) {
							// Clears the name for the empty Labels[9].
							labelNametextBox.Text = "";
							// Black for the empty Labels[9].
							labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
							// The combo item is cast to string, so the items must be strings.
							labeltextBox.Text = (string)labelscomboBox.SelectedItem;
							// Shows the default font description for the empty Labels[9].
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							// Precision 1 for the empty Labels[9].
							labelsPrecisionnumericUpDown.Value = 1;

							// Disables the editing controls for Labels[9].
							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							labelTextLabel.Enabled = false;
							labeltextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;
							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;
							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;
							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;
							// Create is on for the empty Labels[9].
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;
							labelOverrangetextBox.Text = "";
						}
						else {
							// Labels[9] is filled, and its name is loaded.
							labelNametextBox.Text = m_smallbarWidget.Labels[9].m_Name;
							labeltextBox.Text = m_smallbarWidget.Labels[9].label.Text;
							// Shows Labels[9]'s label colour.
							labelcolorPicker.SelectedColor = m_smallbarWidget.Labels[9].label.ForeColor;
							// Builds Labels[9]'s font description.
							fonttextBox.Text = m_smallbarWidget.Labels[9].label.Font.Name + ", " +
																 m_smallbarWidget.Labels[9].label.Font.Size.ToString() + "pt, " +
																 m_smallbarWidget.Labels[9].label.Font.Style;
							// Loads Labels[9]'s precision.
							labelsPrecisionnumericUpDown.Value = m_smallbarWidget.Labels[9].m_Precision;

							// Enables editing for Labels[9].
							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							labelTextLabel.Enabled = true;
							labeltextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;
							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;
							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;
							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;
							labelcreateBtn.Enabled = false;
							// Delete is on for Labels[9].
							labeldeleteBtn.Enabled = true;
							// The final assignment in this method: it shows Labels[9]'s stored
							// over-range message.
							labelOverrangetextBox.Text = m_smallbarWidget.Labels[9].overangeMsg;
						}
						// Ends case 10 of the SmallBar block.
						break;
				}
				// Leaves the SmallBar block. The outer switch has no default case, so any other
				// type value changes nothing.
				break;
				}
			}
		}
	}
