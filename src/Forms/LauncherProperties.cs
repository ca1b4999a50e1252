/*
 * Settings window for the launcher bar that edits the shared LauncherConfig singleton and the bar
 * form's button menus. The constructor builds the controls, restores the window position, copies
 * the stored settings into the controls, and only then attaches change handlers, so loading values
 * does not write anything back. Most handlers call FeatureService.FeatureUsed, write one value
 * into LauncherConfig, save it at once, and then either ask the owning BarForm to refresh or
 * invalidate the date-time container so it repaints. Button and menu edits work differently: they
 * only enable the Save button, and the caller gets them through DialogResult and MenuList. Closing
 * the window stores its position and size, saves the config again and disposes the per-item font
 * objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using BrateTro.WinLaunch.Classes;
using System;
using BrateTro.WinLaunch.Controls;

namespace BrateTro.WinLaunch.Forms
{
	/// <summary>
	/// Built from BarForm, which receives every visual refresh request and owns the date-time
	/// container repainted by the clock settings.
	/// </summary>
	public class LauncherProperties : Form
	{
        /// <summary>
        /// Set once in the constructor. Property getters, refresh calls and the DateTimeContainer
        /// pass-through all go through it.
        /// </summary>
        private readonly BarForm _barForm;

		/// <summary>
		/// The steps run in a fixed order. InitializeComponent must run first because every later
		/// step touches the controls. LoadProperties must finish before BindEvents, because filling
		/// the controls with stored values would otherwise fire the handlers and re-save, and
		/// re-report, every setting.
		/// </summary>
		public LauncherProperties(BarForm barForm)
		{
			_barForm = barForm;

			InitializeComponent();

			// The designer sets StartPosition to Manual, so the location applied here from the
			// stored window position and size is kept rather than replaced by a default placement.
			LauncherConfig.Instance().LauncherPropertiesWindowPositionAndSize.Apply(this);

			// The executing assembly's four-part version string is appended to the designer label
			// text, separated by a single space.
			string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			copyrightLabel.Text = string.Format("{0} {1}", copyrightLabel.Text, version);

			LoadProperties();
			BindEvents();
		}

		/// <summary>
		/// Gives the handlers access to the bar form's picture box. They call Invalidate on it so
		/// the clock is redrawn with the settings just saved.
		/// </summary>
		public PictureBox DateTimeContainer
		{
			get { return _barForm.DateTimeContainer; }
		} 

        /// <summary>
        /// Reads the button setup control live. CheckSaveButton compares this list against the bar
        /// form's menus, and after an OK result it holds the edited menus.
        /// </summary>
        public List<Classes.Menu> MenuList 
        {
            get
            {
                return buttonSetupControl.MenuList;
            }
        }

		/// <summary>
		/// These boolean getters read the check boxes at call time and are not cached, so they
		/// always reflect what is currently on screen.
		/// </summary>
		public bool StretchBarWhenDocked
		{
            get { return stretchWhenDockedCheckBox.Checked; } 
		}

        public bool ThickBorder
		{
            get { return thickBorderCheckBox.Checked; }
		}

        public bool InvisibleBar
        {
            get { return invisibleBarCheckBox.Checked; }
        }

		public bool ShowClock
		{
            get { return showClockCheckBox.Checked; }
		}

		public bool ShowClipboardCleanerButton
		{
            get { return showClipboardCleanerButtonCheckBox.Checked; }
		}

		public bool ShowCalendarButton
		{
            get { return showCalendarButtonCheckBox.Checked; }
		}

		public bool ShowTimerButton
		{
            get { return showTimerButtonCheckBox.Checked; }
		}

        public bool ShowEncryptorPadButton
        {
            get { return showEncryptorPadButtonCheckBox.Checked; }
        }

		/// <summary>
		/// Selected is the check part of the drop-down selector. The percentage is a separate
		/// value, exposed by ActiveTransparencyPercent.
		/// </summary>
		public bool ActiveTransparency
		{
            get { return _activeTransparencyCheckDropDownDropDownSelector.Selected; }
		}

		public bool PassiveTransparency
		{
            get { return _passiveTransparencyCheckDropDownDropDownSelector.Selected; }
		}

		/// <summary>
		/// The selector stores strings such as "35", and Convert.ToInt32 turns that into 35. The
		/// designer values run from "0" to "90" in steps of 5.
		/// </summary>
		public int ActiveTransparencyPercent
		{
            get { return Convert.ToInt32(_activeTransparencyCheckDropDownDropDownSelector.SelectedValue); }
		}

		public int PassiveTransparencyPercent
		{
            get { return Convert.ToInt32(_passiveTransparencyCheckDropDownDropDownSelector.SelectedValue); }
		}

		/// <summary>
		/// Each colour setting has a pair: a flag saying whether a custom colour is enabled, and
		/// the colour itself. Both are written to config together in the selection handlers.
		/// </summary>
		public bool BarBackColorSpecified
		{
            get { return barBackColorCheckColorSelector.Selected; }
		}

		public Color BarBackColor
		{
            get { return barBackColorCheckColorSelector.SelectedValue; }
		}

		public bool BarHighlightColorSpecified
		{
            get { return barHighlightCheckColorSelector.Selected; }
		}

		public Color BarHighlightColor
		{
            get { return barHighlightCheckColorSelector.SelectedValue; }
		}

		/// <summary>
		/// Maps the clock controls to and from a DateTimeFormat. The getter builds a new object on
		/// every call, and the setter pushes every field back into the controls.
		/// </summary>
		public DateTimeFormat SelectedDateTimeFormat
		{
			get 
			{
				// The hour, minute, second, millisecond, AM/PM, day, month and year values are the
				// designer's PropertyValues strings, which are .NET custom date/time specifiers,
				// for example "HH" for a 24-hour two-digit hour or "tt" for the AM/PM designator.
				return new DateTimeFormat
				       	{
				       		ShowDate = showDateCheckBox.Checked,
                            ShowMonth = _monthCheckDropDownDropDownSelector.Selected,
                            ShowDay = _dayCheckDropDownDropDownSelector.Selected,
                            ShowYear = _yearCheckDropDownDropDownSelector.Selected,
							ShowDayOfTheWeek = showDayOfTheWeekCheckBox.Checked,
                            Month = _monthCheckDropDownDropDownSelector.SelectedValue,
                            Day = _dayCheckDropDownDropDownSelector.SelectedValue,
                            Year = _yearCheckDropDownDropDownSelector.SelectedValue,
				       		Week = dotwFormatComboBox.SelectedIndex == 0 ? "ddd" : "dddd",
				       		WeekPosition = dotwPositionComboBox.SelectedIndex,
                            Separator = (string)separatorComboBox.SelectedItem,
				       		Order = (DateTimeFormat.Orders)orderComboBox.SelectedIndex,
				       		ShowTime = showTimeCheckBox.Checked,
                            ShowHour = _hourCheckDropDownDropDownSelector.Selected,
                            ShowMinute = _minuteCheckDropDownDropDownSelector.Selected,
                            ShowSecond = _secondCheckDropDownDropDownSelector.Selected,
                            ShowMillisecond = _millisecondCheckDropDownDropDownSelector.Selected,
                            ShowAmpm = _ampmCheckDropDownDropDownSelector.Selected,
                            Hour = _hourCheckDropDownDropDownSelector.SelectedValue,
                            Minute = _minuteCheckDropDownDropDownSelector.SelectedValue,
                            Second = _secondCheckDropDownDropDownSelector.SelectedValue,
                            Millisecond = _millisecondCheckDropDownDropDownSelector.SelectedValue,
                            Ampm = _ampmCheckDropDownDropDownSelector.SelectedValue
				       	};
			}
			// Only ShowFormat calls this, during LoadProperties and before the handlers are bound,
			// so these assignments do not trigger DateTimeFormatChanged.
			set 
			{
				showDateCheckBox.Checked = value.ShowDate;
                _monthCheckDropDownDropDownSelector.Selected =value.ShowMonth;
                _dayCheckDropDownDropDownSelector.Selected = value.ShowDay;
                _yearCheckDropDownDropDownSelector.Selected = value.ShowYear;
				showDayOfTheWeekCheckBox.Checked = value.ShowDayOfTheWeek;
                _monthCheckDropDownDropDownSelector.SelectedValue = value.Month;
                _dayCheckDropDownDropDownSelector.SelectedValue = value.Day;
                _yearCheckDropDownDropDownSelector.SelectedValue = value.Year;
				// This is the reverse of the getter: "ddd" selects index 0, the short "Fri" item,
				// and any other string selects index 1, the "Friday" item.
				dotwFormatComboBox.SelectedIndex = value.Week == "ddd" ? 0 : 1;
				// The index follows the designer items: 0 is Above, 1 is In line and 2 is Below.
				dotwPositionComboBox.SelectedIndex = value.WeekPosition;
                separatorComboBox.SelectedItem = value.Separator;
				// The cast uses the combo index directly, so the order of the
				// DateTimeFormat.Orders values must match the items "Month Day" (0) and "Day
				// Month" (1).
				orderComboBox.SelectedIndex = (int) value.Order;
				showTimeCheckBox.Checked = value.ShowTime;
                _hourCheckDropDownDropDownSelector.Selected = value.ShowHour;
                _minuteCheckDropDownDropDownSelector.Selected = value.ShowMinute;
                _secondCheckDropDownDropDownSelector.Selected = value.ShowSecond;
                _millisecondCheckDropDownDropDownSelector.Selected = value.ShowMillisecond;
                _ampmCheckDropDownDropDownSelector.Selected = value.ShowAmpm;
                _hourCheckDropDownDropDownSelector.SelectedValue = value.Hour;
                _minuteCheckDropDownDropDownSelector.SelectedValue = value.Minute;
                _secondCheckDropDownDropDownSelector.SelectedValue = value.Second;
                _millisecondCheckDropDownDropDownSelector.SelectedValue = value.Millisecond;
                _ampmCheckDropDownDropDownSelector.SelectedValue = value.Ampm;
			}
		}

        /// <summary>
        /// Returns the text box contents as typed. The text-changed handler has already written
        /// them to config.
        /// </summary>
        public string EncryptorPadDataLocation
        {
            get { return encryptorPadDataLocationTextBox.Text; }
        }

		/// <summary>
		/// Copies every stored setting into its control. The bar options come first, then the font
		/// list and date-time format, then the clock font style and colours, then bar transparency
		/// and colours, and finally the data folder.
		/// </summary>
		void LoadProperties()
		{
            stretchWhenDockedCheckBox.Checked = LauncherConfig.Instance().StretchBarWhenDocked;
            thickBorderCheckBox.Checked = LauncherConfig.Instance().ThickBorder;
            invisibleBarCheckBox.Checked = LauncherConfig.Instance().InvisibleBar;
            showClockCheckBox.Checked = LauncherConfig.Instance().ShowClock;
            showClipboardCleanerButtonCheckBox.Checked = LauncherConfig.Instance().ShowClipboardCleanerButton;
            showCalendarButtonCheckBox.Checked = LauncherConfig.Instance().ShowCalendarButton;
            showTimerButtonCheckBox.Checked = LauncherConfig.Instance().ShowTimerButton;

			showEncryptorPadButtonCheckBox.Checked = LauncherConfig.Instance().ShowEncryptorPadButton;

            // variables which affect the date - time container
			AddFonts();
			ShowFormat();
			dateTimeBoldCheckBox.Checked = LauncherConfig.Instance().DateTimeBold;
			dateTimeItalicCheckBox.Checked = LauncherConfig.Instance().DateTimeItalic;
            dateTimeBackColorCheckColorSelector.Selected = LauncherConfig.Instance().DateTimeBackColorSpecified;
            dateTimeBackColorCheckColorSelector.SelectedValue = LauncherConfig.Instance().DateTimeBackColor;
            dateTimeFontColorCheckColorSelector.Selected = LauncherConfig.Instance().DateTimeFontColorSpecified;
            dateTimeFontColorCheckColorSelector.SelectedValue = LauncherConfig.Instance().DateTimeFontColor;

            // variables which affect the bar colors
            _activeTransparencyCheckDropDownDropDownSelector.Selected = LauncherConfig.Instance().ActiveTransparency;
            // The stored integer percent is turned back into the selector's string form, so for
            // example 35 becomes "35", which matches one of the designer PropertyValues.
            _activeTransparencyCheckDropDownDropDownSelector.SelectedValue = (LauncherConfig.Instance().ActiveTransparencyPercent).ToString();
            _passiveTransparencyCheckDropDownDropDownSelector.Selected = LauncherConfig.Instance().PassiveTransparency;
            _passiveTransparencyCheckDropDownDropDownSelector.SelectedValue = (LauncherConfig.Instance().PassiveTransparencyPercent).ToString();
            barBackColorCheckColorSelector.Selected = LauncherConfig.Instance().BarBackColorSpecified;
            barBackColorCheckColorSelector.SelectedValue = LauncherConfig.Instance().BarBackColor;
            barHighlightCheckColorSelector.Selected = LauncherConfig.Instance().BarHighlightColorSpecified;
            barHighlightCheckColorSelector.SelectedValue = LauncherConfig.Instance().BarHighlightColor;

            // The resolved folder is placed in the text box before BindEvents runs, so
            // substituting a fallback does not write it to config at this point.
            encryptorPadDataLocationTextBox.Text = GetEncryptorPadDataLocation();
		}

        /// <summary>
        /// Resolves the folder in three steps: the configured value, then the directory of the
        /// running executable, then a fixed drive-root path. The result is therefore never null or
        /// empty.
        /// </summary>
        private static string GetEncryptorPadDataLocation()
        {
            // get the dir from the settings
            string encryptorPadDataLocation = LauncherConfig.Instance().EncryptorPadDataLocation;
            // if the settings are empty, use the current executable's dir 
            if (string.IsNullOrEmpty(encryptorPadDataLocation))
            {
                // Path.GetDirectoryName returns null for a root path, which is the case the next
                // check handles.
                encryptorPadDataLocation = Path.GetDirectoryName(Application.ExecutablePath);
            }
            // just in case that the current executable's dir is also empty (should never be the case,
            // but now also this option is covered)
            if (string.IsNullOrEmpty(encryptorPadDataLocation))
            {
                encryptorPadDataLocation = "C:\\";
            }
            return encryptorPadDataLocation; 
        }

		/// <summary>
		/// Attaches all change handlers. It must run after LoadProperties so that the initial
		/// population of the controls stays silent.
		/// </summary>
		void BindEvents()
		{
            // Button setup changes only re-evaluate whether Save should be enabled. They are not
            // written to LauncherConfig here.
            buttonSetupControl.ButtonSetupChanged += ButtonSetupControl_ButtonSetupChanged;

            stretchWhenDockedCheckBox.CheckedChanged += StretchWhenDockedCheckBox_CheckedChanged;
            thickBorderCheckBox.CheckedChanged += ThickBorderCheckBox_CheckedChanged;
            showClockCheckBox.CheckedChanged += ShowClockCheckBox_CheckedChanged;
		    showClipboardCleanerButtonCheckBox.CheckedChanged += ShowClipboardCleanerButtonCheckBox_CheckChanged;
		    showCalendarButtonCheckBox.CheckedChanged += ShowCalendarButtonCheckBox_CheckChanged;
		    showTimerButtonCheckBox.CheckedChanged += ShowTimerButtonCheckBox_CheckChanged;
            showEncryptorPadButtonCheckBox.CheckedChanged += ShowEncryptorPadButtonCheckBox_CheckChanged;

            // variables which affect the bar colors 
            _activeTransparencyCheckDropDownDropDownSelector.SelectionChanged += ActiveTransparencyCheckDropDownDropDownSelector_SelectionChanged;
            _passiveTransparencyCheckDropDownDropDownSelector.SelectionChanged += PassiveTransparencyCheckDropDownDropDownSelector_SelectionChanged;
            barBackColorCheckColorSelector.SelectionChanged += BarBackColorCheckColorSelector_SelectionChanged;
            barHighlightCheckColorSelector.SelectionChanged += BarHighlightCheckColorSelector_SelectionChanged;
            invisibleBarCheckBox.CheckedChanged += InvisibleBarCheckBox_CheckedChanged;

            // variables which affect the date-time container 
			fontsListView.ItemActivate += FontsListView_ItemActivate;
			// The fifteen format controls share DateTimeFormatChanged, which rebuilds the whole
			// format from all the controls instead of updating a single field.
			showDateCheckBox.CheckedChanged += DateTimeFormatChanged;
			_monthCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _dayCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _yearCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
			separatorComboBox.SelectedIndexChanged += DateTimeFormatChanged;
			orderComboBox.SelectedIndexChanged += DateTimeFormatChanged;
			showTimeCheckBox.CheckedChanged += DateTimeFormatChanged;
            _hourCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _minuteCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _secondCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _millisecondCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
            _ampmCheckDropDownDropDownSelector.SelectionChanged += DateTimeFormatChanged;
			showDayOfTheWeekCheckBox.CheckedChanged += DateTimeFormatChanged;
			dotwFormatComboBox.SelectedIndexChanged += DateTimeFormatChanged;
			dotwPositionComboBox.SelectedIndexChanged += DateTimeFormatChanged;
			dateTimeBoldCheckBox.CheckedChanged += DateTimeBoldCheckBox_CheckedChanged;
			dateTimeItalicCheckBox.CheckedChanged += DateTimeItalicCheckBox_CheckedChanged;
			dateTimeBackColorCheckColorSelector.SelectionChanged += DateTimeBackColorCheckColorSelector_SelectionChanged;
			dateTimeFontColorCheckColorSelector.SelectionChanged += DateTimeFontColorCheckColorSelector_SelectionChanged;

            encryptorPadDataLocationTextBox.TextChanged += EncryptorPadDataLocationTextBox_TextChanged;
		}

        /// <summary>
        /// Runs on every text change, whether typed one character at a time or set by the Browse
        /// button, and saves the config each time.
        /// </summary>
        private void EncryptorPadDataLocationTextBox_TextChanged(object sender, EventArgs e)
        {
            LauncherConfig.Instance().EncryptorPadDataLocation = encryptorPadDataLocationTextBox.Text;
            LauncherConfig.Save();
        }

		/// <summary>
		/// Font style changes need only a repaint of the date-time container, with no call into the
		/// bar form.
		/// </summary>
		void DateTimeItalicCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            LauncherConfig.Instance().DateTimeItalic = dateTimeItalicCheckBox.Checked;
            LauncherConfig.Save();
			DateTimeContainer.Invalidate();
		}

		void DateTimeBoldCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            LauncherConfig.Instance().DateTimeBold = dateTimeBoldCheckBox.Checked;
            LauncherConfig.Save();
			DateTimeContainer.Invalidate();
		}

		/// <summary>
		/// Does not persist anything. It only toggles the Save button from the current menu
		/// comparison.
		/// </summary>
		void ButtonSetupControl_ButtonSetupChanged(object sender, EventArgs e)
		{
			CheckSaveButton();
		}

		/// <summary>
		/// Each toggle handler follows the same pattern: report one identifier for checked and
		/// another for unchecked, update config, save, then ask the bar form to refresh the
		/// affected part.
		/// </summary>
		void StretchWhenDockedCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(stretchWhenDockedCheckBox.Checked ? "D72EFDB3-344A-4750-9D15-07FA4C5133F4" : "9420CA7E-E30B-4E2B-B060-41DDC3C36B56");

            LauncherConfig.Instance().StretchBarWhenDocked = stretchWhenDockedCheckBox.Checked;
            LauncherConfig.Save();
			// The config is updated before the bar form is told to refresh, so anything that
			// refresh reads from LauncherConfig already sees the new value.
			_barForm.UpdateStretchBarWhenDocked();
		}

		void ThickBorderCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(thickBorderCheckBox.Checked ? "ABA0F100-C2A7-429A-BE73-B754AB4B168E" : "6CBC743D-60A8-4012-AAD3-A32111383C63");
		    
            LauncherConfig.Instance().ThickBorder = thickBorderCheckBox.Checked;
            LauncherConfig.Save();
			_barForm.UpdateBorder();
		}

		void ShowClockCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(showClockCheckBox.Checked ? "AFC27D0C-6394-45DE-A5B5-031AC7EF332D" : "571582A8-1505-49AE-A6CD-88677414FF6E");
		    
            LauncherConfig.Instance().ShowClock = showClockCheckBox.Checked;
            LauncherConfig.Save();
            _barForm.UpdateClock();
		}

		void ShowClipboardCleanerButtonCheckBox_CheckChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(showClipboardCleanerButtonCheckBox.Checked ? "55526DF2-BD81-4375-A3D1-C102C1DD63F0" : "2E833865-5463-42CC-B4AF-EAEEA8C07E63");

            LauncherConfig.Instance().ShowClipboardCleanerButton = showClipboardCleanerButtonCheckBox.Checked;
            LauncherConfig.Save();
            // The clipboard cleaner, calendar, timer and encryptor pad toggles all share
            // UpdateQuickButtons, so the bar rebuilds its quick-button area for any of them.
            _barForm.UpdateQuickButtons();
		}

		void ShowCalendarButtonCheckBox_CheckChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(showCalendarButtonCheckBox.Checked ? "A7413B90-BEA6-4785-A187-EF6A7CB34007" : "A466E554-3733-4FD5-9769-E0EF80222C5C");

            LauncherConfig.Instance().ShowCalendarButton = showCalendarButtonCheckBox.Checked;
            LauncherConfig.Save();
            _barForm.UpdateQuickButtons();
		}

		void ShowTimerButtonCheckBox_CheckChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(showTimerButtonCheckBox.Checked ? "845FFF69-99B5-42BE-A123-9BC7A65DBC9E" : "26A1076A-DAC8-4968-89D3-02D7BC5CC820");

            LauncherConfig.Instance().ShowTimerButton = showTimerButtonCheckBox.Checked;
            LauncherConfig.Save();
            _barForm.UpdateQuickButtons();
		}

        private void ShowEncryptorPadButtonCheckBox_CheckChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(showEncryptorPadButtonCheckBox.Checked ? "7BC4A14F-4A8C-4659-8F96-3D99BA764FA4" : "41B8A0EC-BB41-4D9D-9721-66F534A5D813");

            LauncherConfig.Instance().ShowEncryptorPadButton = showEncryptorPadButtonCheckBox.Checked;
            LauncherConfig.Save();
            _barForm.UpdateQuickButtons();
        }
        
		void ActiveTransparencyCheckDropDownDropDownSelector_SelectionChanged(object sender, EventArgs e)
		{
            // The second argument is the raw selector string, for example "50", which is sent
            // along with the on or off identifier.
            FeatureService.FeatureUsed(_activeTransparencyCheckDropDownDropDownSelector.Selected ? "306030D0-E790-4049-9EAC-C736B14949EE" : "A9B68766-9CBD-467A-96C5-480C46CA884C", _activeTransparencyCheckDropDownDropDownSelector.SelectedValue);

            LauncherConfig.Instance().ActiveTransparency = _activeTransparencyCheckDropDownDropDownSelector.Selected;
            // The percentage is stored even when transparency is unchecked, so re-enabling it
            // later restores the last chosen value.
            LauncherConfig.Instance().ActiveTransparencyPercent = Convert.ToInt32(_activeTransparencyCheckDropDownDropDownSelector.SelectedValue);
            LauncherConfig.Save();
            _barForm.UpdateBarColors();
		}

		void PassiveTransparencyCheckDropDownDropDownSelector_SelectionChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed(_passiveTransparencyCheckDropDownDropDownSelector.Selected ? "3C1E5C7F-CF63-47E6-9155-284B399AC450" : "D7F36EF0-D750-48EA-934B-22AA804ADB26", _passiveTransparencyCheckDropDownDropDownSelector.SelectedValue);

            LauncherConfig.Instance().PassiveTransparency = _passiveTransparencyCheckDropDownDropDownSelector.Selected;
            LauncherConfig.Instance().PassiveTransparencyPercent = Convert.ToInt32(_passiveTransparencyCheckDropDownDropDownSelector.SelectedValue);
            LauncherConfig.Save();
            _barForm.UpdateBarColors();
		}

		void BarBackColorCheckColorSelector_SelectionChanged(object sender, CheckColorSelector.CheckColorSelectorChangedArgs e)
		{
            // The colour is reported as its packed ARGB integer in decimal. For example, opaque
            // white gives ToArgb() = -1 and is sent as "-1".
            FeatureService.FeatureUsed(barBackColorCheckColorSelector.Selected ? "6088EF4B-41F1-46B2-8840-F70378A307C3" : "8022DCE2-3C59-489C-B1F3-C688ECB18B37", barBackColorCheckColorSelector.SelectedValue.ToArgb().ToString());

            LauncherConfig.Instance().BarBackColorSpecified = barBackColorCheckColorSelector.Selected;
            LauncherConfig.Instance().BarBackColor = barBackColorCheckColorSelector.SelectedValue;
            LauncherConfig.Save();
            _barForm.UpdateBarColors();
		}

		void BarHighlightCheckColorSelector_SelectionChanged(object sender, CheckColorSelector.CheckColorSelectorChangedArgs e)
		{
            FeatureService.FeatureUsed(barHighlightCheckColorSelector.Selected ? "DD6603B9-2572-45E5-9627-72BAF996E8A2" : "8051A106-EFA7-4CBD-B9D9-8F99CD5384EA", barHighlightCheckColorSelector.SelectedValue.ToArgb().ToString());

            LauncherConfig.Instance().BarHighlightColorSpecified = barHighlightCheckColorSelector.Selected;
            LauncherConfig.Instance().BarHighlightColor = barHighlightCheckColorSelector.SelectedValue;
            LauncherConfig.Save();
            _barForm.UpdateBarColors();
		}

        /// <summary>
        /// The invisible bar setting is applied through the same UpdateBarColors call as
        /// transparency and colours.
        /// </summary>
        void InvisibleBarCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(invisibleBarCheckBox.Checked ? "F2242E22-1AE4-4AB3-91C4-1E89BEF79E4A" : "B1463F3A-F18C-4C5F-82B9-942D113E0B88");

            LauncherConfig.Instance().InvisibleBar = invisibleBarCheckBox.Checked;
            LauncherConfig.Save();
            _barForm.UpdateBarColors();
        }

	    /// <summary>
	    /// Fills the font list with one item per installed family, each drawn in its own face at
	    /// 14.25 points. Any family whose item creation throws is skipped silently.
	    /// </summary>
	    void AddFonts()
		{
            using (var ifc = new System.Drawing.Text.InstalledFontCollection())
            foreach (var ff in ifc.Families)
            {
				try
				{
					var item = new ListViewItem();
					item.Text = ff.Name;
					// Each item owns a new Font object. These are disposed in
					// LauncherProperties_FormClosed, not here.
					item.Font = new Font(ff, 14.25F);
					// An item is preselected when its family name exactly equals the stored font
					// name. If no family matches, nothing is selected.
					if (item.Text == LauncherConfig.Instance().Font)
					{
						item.Selected = true;
					}

					fontsListView.Items.Add(item);
				}
				catch {}
			}
		}

		/// <summary>
		/// Routes the stored format through the SelectedDateTimeFormat setter, so all the format
		/// controls are set in one place.
		/// </summary>
		void ShowFormat()
		{
			SelectedDateTimeFormat = LauncherConfig.Instance().Format;
		}

		/// <summary>
		/// Stores the window geometry and saves the config. It then disposes the Font that AddFonts
		/// created for every list item.
		/// </summary>
		private void LauncherProperties_FormClosed(object sender, FormClosedEventArgs e)
		{
            // save last position and size
            LauncherConfig.Instance().LauncherPropertiesWindowPositionAndSize.Save(this);
            // write config
            LauncherConfig.Save();
            // The font list's fonts are released with the window.
            foreach (ListViewItem item in fontsListView.Items)
                item.Font.Dispose();
		}

		/// <summary>
		/// Closes with OK and saves nothing itself. The edited button menus stay available through
		/// MenuList for whoever opened the dialog.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed("60fc487f-65c8-4f73-92e6-5aa77564d3bb");

            DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Asks for confirmation only when the menus differ from the bar form's. Settings on the
		/// other tabs are already saved and are not rolled back.
		/// </summary>
		private void CloseButton_Click(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed("01be1d32-de11-4dfb-ae01-190a05294221");

            // The comparison is recomputed here rather than trusting the last ButtonSetupChanged
            // result, so the Enabled check below reflects the current menus.
            CheckSaveButton();
			if (saveButton.Enabled)
			{
				// Save was enabled so we have changed buttons
				if (MessageBox.Show("Are you sure you want to discard changes?", "Button Changes Detected", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					// User cancel, leave..
					return;
				}
			}
			// Reached when there were no menu changes or the user confirmed discarding them.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The list has MultiSelect turned off, so SelectedItems[0] is the single activated font.
		/// Its display text is the family name, which is stored as the clock font.
		/// </summary>
		void FontsListView_ItemActivate(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed("A4AF3D09-0612-4066-A99E-5C87D1E92C7C", fontsListView.SelectedItems[0].Text);

            LauncherConfig.Instance().Font = fontsListView.SelectedItems[0].Text;
            LauncherConfig.Save();
			DateTimeContainer.Invalidate();
		}

		/// <summary>
		/// Rebuilds the complete DateTimeFormat from all the controls. The getter runs twice here,
		/// once to report the format string and once to store it.
		/// </summary>
		void DateTimeFormatChanged(object sender, EventArgs e)
		{
            FeatureService.FeatureUsed("F20803B7-A137-4256-AE78-066F6F6C8E3E", SelectedDateTimeFormat.GetFormat());

            LauncherConfig.Instance().Format = SelectedDateTimeFormat;
            LauncherConfig.Save();
			DateTimeContainer.Invalidate();
		}

        /// <summary>
        /// Unlike the bar colour handlers, these read the state from the event arguments rather
        /// than from the selector control.
        /// </summary>
        private void DateTimeBackColorCheckColorSelector_SelectionChanged(object sender, CheckColorSelector.CheckColorSelectorChangedArgs e)
        {
            FeatureService.FeatureUsed(e.Selected ? "01FBE3AE-11B0-4E22-95B9-9E6AFD1439D2" : "1C1AB2A8-1B8B-485F-85B5-05014102DE10", e.SelectedValue.ToArgb().ToString());

            LauncherConfig.Instance().DateTimeBackColorSpecified = e.Selected;
            LauncherConfig.Instance().DateTimeBackColor = e.SelectedValue;
            LauncherConfig.Save();
            DateTimeContainer.Invalidate();
        }

        private void DateTimeFontColorCheckColorSelector_SelectionChanged(object sender, CheckColorSelector.CheckColorSelectorChangedArgs e)
        {
            FeatureService.FeatureUsed(e.Selected ? "1D4540EB-D55B-48EB-BB89-5EB4EE3DA6D4" : "B4360A0E-11D2-4A10-B695-73570B16AE64", e.SelectedValue.ToArgb().ToString());

            LauncherConfig.Instance().DateTimeFontColorSpecified = e.Selected;
            LauncherConfig.Instance().DateTimeFontColor = e.SelectedValue;
            LauncherConfig.Save();
            DateTimeContainer.Invalidate();
        }

		/// <summary>
		/// Save is enabled exactly when BarForm.MenuesChanged reports a difference for the current
		/// MenuList.
		/// </summary>
		void CheckSaveButton()
		{
			saveButton.Enabled = BarForm.MenuesChanged(MenuList);
		}

        /// <summary>
        /// The dialog opens at the current text if there is any, otherwise at
        /// Folders.LanucherShortcutsFolder. An OK result passes the path through
        /// Utils.TerminateFolderPath and writes it to the text box, which triggers the text-changed
        /// handler and saves the config.
        /// </summary>
        private void shortcutFolderButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("fcb34fa5-b9df-432b-adab-692dc4384c00");

            if (encryptorPadDataLocationTextBox.Text.Length > 0)
            {
                folderBrowserDialog.SelectedPath = encryptorPadDataLocationTextBox.Text;
            } 
            else
            {
                folderBrowserDialog.SelectedPath = Folders.LanucherShortcutsFolder;
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                encryptorPadDataLocationTextBox.Text = Utils.TerminateFolderPath(folderBrowserDialog.SelectedPath); 
            }
        }

        /// <summary>
        /// Designer container disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Starts disabled in the designer and is enabled only through CheckSaveButton.
        /// </summary>
        private Button saveButton;
        private Button closeButton;
        private Label copyrightLabel;
        private Label label2;
        private ColorDialog colorDialog;
        private TabPage clockTabPage;
        private GroupBox groupBox1;
        private ComboBox dotwPositionComboBox;
        private Label label1;
        private ComboBox dotwFormatComboBox;
        private Label label4;
        private CheckBox showDayOfTheWeekCheckBox;
        private CheckBox dateTimeItalicCheckBox;
        private CheckBox dateTimeBoldCheckBox;
        private CheckColorSelector dateTimeFontColorCheckColorSelector;
        private CheckColorSelector dateTimeBackColorCheckColorSelector;
        private GroupBox timeGroupBox;
        private CheckBox showTimeCheckBox;
        /// <summary>
        /// The date and time selectors pair display texts with format specifiers. For example, the
        /// millisecond values run from "f" to "fffffff", giving one to seven fractional digits.
        /// </summary>
        private CheckDropDownSelector _ampmCheckDropDownDropDownSelector;
        private CheckDropDownSelector _millisecondCheckDropDownDropDownSelector;
        private CheckDropDownSelector _secondCheckDropDownDropDownSelector;
        private CheckDropDownSelector _minuteCheckDropDownDropDownSelector;
        private CheckDropDownSelector _hourCheckDropDownDropDownSelector;
        private GroupBox dateGroupBox;
        private ComboBox orderComboBox;
        private Label label5;
        private ComboBox separatorComboBox;
        private Label label3;
        private CheckBox showDateCheckBox;
        private CheckDropDownSelector _yearCheckDropDownDropDownSelector;
        private CheckDropDownSelector _dayCheckDropDownDropDownSelector;
        private CheckDropDownSelector _monthCheckDropDownDropDownSelector;
        private ListView fontsListView;
        private ColumnHeader fontColumnHeader;
        private TabPage optionsTabPage;
        private CheckBox invisibleBarCheckBox;
        private CheckBox showEncryptorPadButtonCheckBox;
        private CheckBox showTimerButtonCheckBox;
        private CheckBox showCalendarButtonCheckBox;
        private CheckBox showClipboardCleanerButtonCheckBox;
        private CheckBox showClockCheckBox;
        private CheckBox thickBorderCheckBox;
        private CheckBox stretchWhenDockedCheckBox;
        private CheckColorSelector barHighlightCheckColorSelector;
        private CheckColorSelector barBackColorCheckColorSelector;
        /// <summary>
        /// Both transparency selectors offer 0% to 90% in 5% steps. Their value strings are the
        /// bare numbers that Convert.ToInt32 parses.
        /// </summary>
        private CheckDropDownSelector _activeTransparencyCheckDropDownDropDownSelector;
        private CheckDropDownSelector _passiveTransparencyCheckDropDownDropDownSelector;
        private TabPage buttonsTabPage;
        private ButtonSetupControl buttonSetupControl;
        private TabControl tabControl;
        private TabPage encryptorPadTabPage;
        private Label label6;
        private Button shortcutFolderButton;
        private TextBox encryptorPadDataLocationTextBox;
        private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Disposes the designer container when the form is being disposed and that container
        /// exists, then defers to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. Hour, minute, day and month selectors are ForceOn.
        /// The font list allows one selection and sorts ascending. The form uses manual start
        /// position, and the Save, Close, Browse and FormClosed handlers are wired here rather than
        /// in BindEvents.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LauncherProperties));
            this.saveButton = new Button();
            this.closeButton = new Button();
            this.copyrightLabel = new Label();
            this.label2 = new Label();
            this.colorDialog = new ColorDialog();
            this.clockTabPage = new TabPage();
            this.groupBox1 = new GroupBox();
            this.dotwPositionComboBox = new ComboBox();
            this.label1 = new Label();
            this.dotwFormatComboBox = new ComboBox();
            this.label4 = new Label();
            this.showDayOfTheWeekCheckBox = new CheckBox();
            this.dateTimeItalicCheckBox = new CheckBox();
            this.dateTimeBoldCheckBox = new CheckBox();
            this.timeGroupBox = new GroupBox();
            this.showTimeCheckBox = new CheckBox();
            this._ampmCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._millisecondCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._secondCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._minuteCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._hourCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this.dateGroupBox = new GroupBox();
            this.orderComboBox = new ComboBox();
            this.label5 = new Label();
            this.separatorComboBox = new ComboBox();
            this.label3 = new Label();
            this.showDateCheckBox = new CheckBox();
            this._yearCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._dayCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._monthCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this.dateTimeFontColorCheckColorSelector = new CheckColorSelector();
            this.dateTimeBackColorCheckColorSelector = new CheckColorSelector();
            this.fontsListView = new ListView();
            this.fontColumnHeader = new ColumnHeader();
            this.optionsTabPage = new TabPage();
            this.invisibleBarCheckBox = new CheckBox();
            this.showEncryptorPadButtonCheckBox = new CheckBox();
            this.showTimerButtonCheckBox = new CheckBox();
            this.showCalendarButtonCheckBox = new CheckBox();
            this.showClipboardCleanerButtonCheckBox = new CheckBox();
            this.showClockCheckBox = new CheckBox();
            this.thickBorderCheckBox = new CheckBox();
            this.stretchWhenDockedCheckBox = new CheckBox();
            this.barHighlightCheckColorSelector = new CheckColorSelector();
            this.barBackColorCheckColorSelector = new CheckColorSelector();
            this._activeTransparencyCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this._passiveTransparencyCheckDropDownDropDownSelector = new CheckDropDownSelector();
            this.buttonsTabPage = new TabPage();
            this.buttonSetupControl = new ButtonSetupControl();
            this.tabControl = new TabControl();
            this.encryptorPadTabPage = new TabPage();
            this.label6 = new Label();
            this.shortcutFolderButton = new Button();
            this.encryptorPadDataLocationTextBox = new TextBox();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.clockTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.timeGroupBox.SuspendLayout();
            this.dateGroupBox.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.buttonsTabPage.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.encryptorPadTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.saveButton.Enabled = false;
            this.saveButton.Location = new Point(329, 545);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.closeButton.Location = new Point(424, 545);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.Location = new Point(9, 558);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new Size(182, 13);
            this.copyrightLabel.TabIndex = 6;
            this.copyrightLabel.Text = "© Copyright 2016, BrateTro.example";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(713, 558);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "support@bratetro.example";
            // 
            // clockTabPage
            // 
            this.clockTabPage.Controls.Add(this.groupBox1);
            this.clockTabPage.Controls.Add(this.dateTimeItalicCheckBox);
            this.clockTabPage.Controls.Add(this.dateTimeBoldCheckBox);
            this.clockTabPage.Controls.Add(this.timeGroupBox);
            this.clockTabPage.Controls.Add(this.dateGroupBox);
            this.clockTabPage.Controls.Add(this.dateTimeFontColorCheckColorSelector);
            this.clockTabPage.Controls.Add(this.dateTimeBackColorCheckColorSelector);
            this.clockTabPage.Controls.Add(this.fontsListView);
            this.clockTabPage.Location = new Point(4, 22);
            this.clockTabPage.Name = "clockTabPage";
            this.clockTabPage.Padding = new Padding(3);
            this.clockTabPage.Size = new Size(823, 492);
            this.clockTabPage.TabIndex = 2;
            this.clockTabPage.Text = "Clock";
            this.clockTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dotwPositionComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dotwFormatComboBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.showDayOfTheWeekCheckBox);
            this.groupBox1.Location = new Point(272, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 96);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Day of the Week";
            // 
            // dotwPositionComboBox
            // 
            this.dotwPositionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dotwPositionComboBox.FormattingEnabled = true;
            this.dotwPositionComboBox.Items.AddRange(new object[] { "Above", "In line", "Below" });
            this.dotwPositionComboBox.Location = new Point(89, 62);
            this.dotwPositionComboBox.Name = "dotwPositionComboBox";
            this.dotwPositionComboBox.Size = new Size(102, 21);
            this.dotwPositionComboBox.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 66);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Position";
            // 
            // dotwFormatComboBox
            // 
            this.dotwFormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dotwFormatComboBox.FormattingEnabled = true;
            this.dotwFormatComboBox.Items.AddRange(new object[] { "Fri", "Friday" });
            this.dotwFormatComboBox.Location = new Point(89, 39);
            this.dotwFormatComboBox.Name = "dotwFormatComboBox";
            this.dotwFormatComboBox.Size = new Size(102, 21);
            this.dotwFormatComboBox.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Format";
            // 
            // showDayOfTheWeekCheckBox
            // 
            this.showDayOfTheWeekCheckBox.AutoSize = true;
            this.showDayOfTheWeekCheckBox.Location = new Point(5, 19);
            this.showDayOfTheWeekCheckBox.Name = "showDayOfTheWeekCheckBox";
            this.showDayOfTheWeekCheckBox.Size = new Size(137, 17);
            this.showDayOfTheWeekCheckBox.TabIndex = 0;
            this.showDayOfTheWeekCheckBox.Text = "Show Day of the Week";
            this.showDayOfTheWeekCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateTimeItalicCheckBox
            // 
            this.dateTimeItalicCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateTimeItalicCheckBox.AutoSize = true;
            this.dateTimeItalicCheckBox.Location = new Point(361, 391);
            this.dateTimeItalicCheckBox.Name = "dateTimeItalicCheckBox";
            this.dateTimeItalicCheckBox.Size = new Size(48, 17);
            this.dateTimeItalicCheckBox.TabIndex = 19;
            this.dateTimeItalicCheckBox.Text = "Italic";
            this.dateTimeItalicCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateTimeBoldCheckBox
            // 
            this.dateTimeBoldCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateTimeBoldCheckBox.AutoSize = true;
            this.dateTimeBoldCheckBox.Location = new Point(288, 391);
            this.dateTimeBoldCheckBox.Name = "dateTimeBoldCheckBox";
            this.dateTimeBoldCheckBox.Size = new Size(47, 17);
            this.dateTimeBoldCheckBox.TabIndex = 18;
            this.dateTimeBoldCheckBox.Text = "Bold";
            this.dateTimeBoldCheckBox.UseVisualStyleBackColor = true;
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.timeGroupBox.Controls.Add(this.showTimeCheckBox);
            this.timeGroupBox.Controls.Add(this._ampmCheckDropDownDropDownSelector);
            this.timeGroupBox.Controls.Add(this._millisecondCheckDropDownDropDownSelector);
            this.timeGroupBox.Controls.Add(this._secondCheckDropDownDropDownSelector);
            this.timeGroupBox.Controls.Add(this._minuteCheckDropDownDropDownSelector);
            this.timeGroupBox.Controls.Add(this._hourCheckDropDownDropDownSelector);
            this.timeGroupBox.Location = new Point(478, 10);
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.Size = new Size(200, 164);
            this.timeGroupBox.TabIndex = 11;
            this.timeGroupBox.TabStop = false;
            this.timeGroupBox.Text = "Time Format";
            // 
            // showTimeCheckBox
            // 
            this.showTimeCheckBox.AutoSize = true;
            this.showTimeCheckBox.Checked = true;
            this.showTimeCheckBox.CheckState = CheckState.Checked;
            this.showTimeCheckBox.Location = new Point(8, 19);
            this.showTimeCheckBox.Name = "showTimeCheckBox";
            this.showTimeCheckBox.Size = new Size(79, 17);
            this.showTimeCheckBox.TabIndex = 5;
            this.showTimeCheckBox.Text = "Show Time";
            this.showTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // _ampmCheckDropDownDropDownSelector
            // 
            this._ampmCheckDropDownDropDownSelector.ForceOn = false;
            this._ampmCheckDropDownDropDownSelector.Location = new Point(5, 133);
            this._ampmCheckDropDownDropDownSelector.Name = "_ampmCheckDropDownDropDownSelector";
            this._ampmCheckDropDownDropDownSelector.PropertyName = "AM/PM";
            this._ampmCheckDropDownDropDownSelector.PropertyTexts = new string[] { "A", "AM" };
            this._ampmCheckDropDownDropDownSelector.PropertyValues = new string[] { "t", "tt" };
            this._ampmCheckDropDownDropDownSelector.Selected = false;
            this._ampmCheckDropDownDropDownSelector.SelectedValue = "tt";
            this._ampmCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._ampmCheckDropDownDropDownSelector.TabIndex = 4;
            // 
            // _millisecondCheckDropDownDropDownSelector
            // 
            this._millisecondCheckDropDownDropDownSelector.ForceOn = false;
            this._millisecondCheckDropDownDropDownSelector.Location = new Point(5, 109);
            this._millisecondCheckDropDownDropDownSelector.Name = "_millisecondCheckDropDownDropDownSelector";
            this._millisecondCheckDropDownDropDownSelector.PropertyName = "Millisecond";
            this._millisecondCheckDropDownDropDownSelector.PropertyTexts = new string[] { "1", "12", "123", "1234", "12345", "123456", "1234567" };
            this._millisecondCheckDropDownDropDownSelector.PropertyValues = new string[] { "f", "ff", "fff", "ffff", "fffff", "ffffff", "fffffff" };
            this._millisecondCheckDropDownDropDownSelector.Selected = false;
            this._millisecondCheckDropDownDropDownSelector.SelectedValue = "fff";
            this._millisecondCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._millisecondCheckDropDownDropDownSelector.TabIndex = 3;
            // 
            // _secondCheckDropDownDropDownSelector
            // 
            this._secondCheckDropDownDropDownSelector.ForceOn = false;
            this._secondCheckDropDownDropDownSelector.Location = new Point(5, 85);
            this._secondCheckDropDownDropDownSelector.Name = "_secondCheckDropDownDropDownSelector";
            this._secondCheckDropDownDropDownSelector.PropertyName = "Second";
            this._secondCheckDropDownDropDownSelector.PropertyTexts = new string[] { "8", "08" };
            this._secondCheckDropDownDropDownSelector.PropertyValues = new string[] { "s", "ss" };
            this._secondCheckDropDownDropDownSelector.Selected = true;
            this._secondCheckDropDownDropDownSelector.SelectedValue = "ss";
            this._secondCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._secondCheckDropDownDropDownSelector.TabIndex = 2;
            // 
            // _minuteCheckDropDownDropDownSelector
            // 
            this._minuteCheckDropDownDropDownSelector.ForceOn = true;
            this._minuteCheckDropDownDropDownSelector.Location = new Point(5, 61);
            this._minuteCheckDropDownDropDownSelector.Name = "_minuteCheckDropDownDropDownSelector";
            this._minuteCheckDropDownDropDownSelector.PropertyName = "Minute";
            this._minuteCheckDropDownDropDownSelector.PropertyTexts = new string[] { "9", "09" };
            this._minuteCheckDropDownDropDownSelector.PropertyValues = new string[] { "m", "mm" };
            this._minuteCheckDropDownDropDownSelector.Selected = true;
            this._minuteCheckDropDownDropDownSelector.SelectedValue = "mm";
            this._minuteCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._minuteCheckDropDownDropDownSelector.TabIndex = 1;
            // 
            // _hourCheckDropDownDropDownSelector
            // 
            this._hourCheckDropDownDropDownSelector.ForceOn = true;
            this._hourCheckDropDownDropDownSelector.Location = new Point(5, 37);
            this._hourCheckDropDownDropDownSelector.Name = "_hourCheckDropDownDropDownSelector";
            this._hourCheckDropDownDropDownSelector.PropertyName = "Hour";
            this._hourCheckDropDownDropDownSelector.PropertyTexts = new string[] { "5 / 5", "05 / 05", "5 / 17", "05 / 17" };
            this._hourCheckDropDownDropDownSelector.PropertyValues = new string[] { "h", "hh", "H", "HH" };
            this._hourCheckDropDownDropDownSelector.Selected = true;
            this._hourCheckDropDownDropDownSelector.SelectedValue = "h";
            this._hourCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._hourCheckDropDownDropDownSelector.TabIndex = 0;
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateGroupBox.Controls.Add(this.orderComboBox);
            this.dateGroupBox.Controls.Add(this.label5);
            this.dateGroupBox.Controls.Add(this.separatorComboBox);
            this.dateGroupBox.Controls.Add(this.label3);
            this.dateGroupBox.Controls.Add(this.showDateCheckBox);
            this.dateGroupBox.Controls.Add(this._yearCheckDropDownDropDownSelector);
            this.dateGroupBox.Controls.Add(this._dayCheckDropDownDropDownSelector);
            this.dateGroupBox.Controls.Add(this._monthCheckDropDownDropDownSelector);
            this.dateGroupBox.Location = new Point(272, 8);
            this.dateGroupBox.Name = "dateGroupBox";
            this.dateGroupBox.Size = new Size(200, 166);
            this.dateGroupBox.TabIndex = 10;
            this.dateGroupBox.TabStop = false;
            this.dateGroupBox.Text = "Date Format";
            // 
            // orderComboBox
            // 
            this.orderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Items.AddRange(new object[] { "Month Day", "Day Month" });
            this.orderComboBox.Location = new Point(89, 136);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new Size(102, 21);
            this.orderComboBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 140);
            this.label5.Name = "label5";
            this.label5.Size = new Size(33, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Order";
            // 
            // separatorComboBox
            // 
            this.separatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.separatorComboBox.FormattingEnabled = true;
            this.separatorComboBox.Items.AddRange(new object[] { "", "-", "/", "." });
            this.separatorComboBox.Location = new Point(89, 113);
            this.separatorComboBox.Name = "separatorComboBox";
            this.separatorComboBox.Size = new Size(102, 21);
            this.separatorComboBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 117);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Separator";
            // 
            // showDateCheckBox
            // 
            this.showDateCheckBox.AutoSize = true;
            this.showDateCheckBox.Checked = true;
            this.showDateCheckBox.CheckState = CheckState.Checked;
            this.showDateCheckBox.Location = new Point(8, 19);
            this.showDateCheckBox.Name = "showDateCheckBox";
            this.showDateCheckBox.Size = new Size(79, 17);
            this.showDateCheckBox.TabIndex = 3;
            this.showDateCheckBox.Text = "Show Date";
            this.showDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // _yearCheckDropDownDropDownSelector
            // 
            this._yearCheckDropDownDropDownSelector.ForceOn = false;
            this._yearCheckDropDownDropDownSelector.Location = new Point(5, 86);
            this._yearCheckDropDownDropDownSelector.Name = "_yearCheckDropDownDropDownSelector";
            this._yearCheckDropDownDropDownSelector.PropertyName = "Year";
            this._yearCheckDropDownDropDownSelector.PropertyTexts = new string[] { "08", "2008" };
            this._yearCheckDropDownDropDownSelector.PropertyValues = new string[] { "yy", "yyyy" };
            this._yearCheckDropDownDropDownSelector.Selected = true;
            this._yearCheckDropDownDropDownSelector.SelectedValue = "yy";
            this._yearCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._yearCheckDropDownDropDownSelector.TabIndex = 2;
            // 
            // _dayCheckDropDownDropDownSelector
            // 
            this._dayCheckDropDownDropDownSelector.ForceOn = true;
            this._dayCheckDropDownDropDownSelector.Location = new Point(5, 62);
            this._dayCheckDropDownDropDownSelector.Name = "_dayCheckDropDownDropDownSelector";
            this._dayCheckDropDownDropDownSelector.PropertyName = "Day";
            this._dayCheckDropDownDropDownSelector.PropertyTexts = new string[] { "5", "05" };
            this._dayCheckDropDownDropDownSelector.PropertyValues = new string[] { "d", "dd" };
            this._dayCheckDropDownDropDownSelector.Selected = true;
            this._dayCheckDropDownDropDownSelector.SelectedValue = "d";
            this._dayCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._dayCheckDropDownDropDownSelector.TabIndex = 1;
            // 
            // _monthCheckDropDownDropDownSelector
            // 
            this._monthCheckDropDownDropDownSelector.ForceOn = true;
            this._monthCheckDropDownDropDownSelector.Location = new Point(5, 38);
            this._monthCheckDropDownDropDownSelector.Name = "_monthCheckDropDownDropDownSelector";
            this._monthCheckDropDownDropDownSelector.PropertyName = "Month";
            this._monthCheckDropDownDropDownSelector.PropertyTexts = new string[] { "3", "03", "Mar", "March" };
            this._monthCheckDropDownDropDownSelector.PropertyValues = new string[] { "M", "MM", "MMM", "MMMM" };
            this._monthCheckDropDownDropDownSelector.Selected = true;
            this._monthCheckDropDownDropDownSelector.SelectedValue = "M";
            this._monthCheckDropDownDropDownSelector.Size = new Size(189, 28);
            this._monthCheckDropDownDropDownSelector.TabIndex = 0;
            // 
            // dateTimeFontColorCheckColorSelector
            // 
            this.dateTimeFontColorCheckColorSelector.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateTimeFontColorCheckColorSelector.ForceOn = false;
            this.dateTimeFontColorCheckColorSelector.Location = new Point(285, 458);
            this.dateTimeFontColorCheckColorSelector.Name = "dateTimeFontColorCheckColorSelector";
            this.dateTimeFontColorCheckColorSelector.PropertyName = "Font Color";
            this.dateTimeFontColorCheckColorSelector.Selected = false;
            this.dateTimeFontColorCheckColorSelector.SelectedValue = SystemColors.MenuHighlight;
            this.dateTimeFontColorCheckColorSelector.Size = new Size(244, 28);
            this.dateTimeFontColorCheckColorSelector.TabIndex = 17;
            // 
            // dateTimeBackColorCheckColorSelector
            // 
            this.dateTimeBackColorCheckColorSelector.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateTimeBackColorCheckColorSelector.ForceOn = false;
            this.dateTimeBackColorCheckColorSelector.Location = new Point(285, 423);
            this.dateTimeBackColorCheckColorSelector.Name = "dateTimeBackColorCheckColorSelector";
            this.dateTimeBackColorCheckColorSelector.PropertyName = "Background Color";
            this.dateTimeBackColorCheckColorSelector.Selected = false;
            this.dateTimeBackColorCheckColorSelector.SelectedValue = SystemColors.Control;
            this.dateTimeBackColorCheckColorSelector.Size = new Size(244, 28);
            this.dateTimeBackColorCheckColorSelector.TabIndex = 16;
            // 
            // fontsListView
            // 
            this.fontsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fontsListView.Columns.AddRange(new ColumnHeader[] { this.fontColumnHeader });
            this.fontsListView.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fontsListView.FullRowSelect = true;
            this.fontsListView.GridLines = true;
            this.fontsListView.Location = new Point(6, 6);
            this.fontsListView.MultiSelect = false;
            this.fontsListView.Name = "fontsListView";
            this.fontsListView.Size = new Size(260, 480);
            this.fontsListView.Sorting = SortOrder.Ascending;
            this.fontsListView.TabIndex = 2;
            this.fontsListView.UseCompatibleStateImageBehavior = false;
            this.fontsListView.View = View.Details;
            // 
            // fontColumnHeader
            // 
            this.fontColumnHeader.Text = "Font";
            this.fontColumnHeader.Width = 256;
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.invisibleBarCheckBox);
            this.optionsTabPage.Controls.Add(this.showEncryptorPadButtonCheckBox);
            this.optionsTabPage.Controls.Add(this.showTimerButtonCheckBox);
            this.optionsTabPage.Controls.Add(this.showCalendarButtonCheckBox);
            this.optionsTabPage.Controls.Add(this.showClipboardCleanerButtonCheckBox);
            this.optionsTabPage.Controls.Add(this.showClockCheckBox);
            this.optionsTabPage.Controls.Add(this.thickBorderCheckBox);
            this.optionsTabPage.Controls.Add(this.stretchWhenDockedCheckBox);
            this.optionsTabPage.Controls.Add(this.barHighlightCheckColorSelector);
            this.optionsTabPage.Controls.Add(this.barBackColorCheckColorSelector);
            this.optionsTabPage.Controls.Add(this._activeTransparencyCheckDropDownDropDownSelector);
            this.optionsTabPage.Controls.Add(this._passiveTransparencyCheckDropDownDropDownSelector);
            this.optionsTabPage.Location = new Point(4, 22);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Padding = new Padding(3);
            this.optionsTabPage.Size = new Size(823, 492);
            this.optionsTabPage.TabIndex = 1;
            this.optionsTabPage.Text = "Options";
            this.optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // invisibleBarCheckBox
            // 
            this.invisibleBarCheckBox.AutoSize = true;
            this.invisibleBarCheckBox.Location = new Point(27, 254);
            this.invisibleBarCheckBox.Name = "invisibleBarCheckBox";
            this.invisibleBarCheckBox.Size = new Size(302, 17);
            this.invisibleBarCheckBox.TabIndex = 11;
            this.invisibleBarCheckBox.Text = "Invisible Bar ( experimental. do not use with transparency. )";
            this.invisibleBarCheckBox.UseVisualStyleBackColor = true;
            // 
            // showEncryptorPadButtonCheckBox
            // 
            this.showEncryptorPadButtonCheckBox.AutoSize = true;
            this.showEncryptorPadButtonCheckBox.Checked = true;
            this.showEncryptorPadButtonCheckBox.CheckState = CheckState.Checked;
            this.showEncryptorPadButtonCheckBox.Location = new Point(27, 191);
            this.showEncryptorPadButtonCheckBox.Name = "showEncryptorPadButtonCheckBox";
            this.showEncryptorPadButtonCheckBox.Size = new Size(157, 17);
            this.showEncryptorPadButtonCheckBox.TabIndex = 6;
            this.showEncryptorPadButtonCheckBox.Text = "Show Encryptor Pad Button";
            this.showEncryptorPadButtonCheckBox.UseVisualStyleBackColor = true;
            // 
            // showTimerButtonCheckBox
            // 
            this.showTimerButtonCheckBox.AutoSize = true;
            this.showTimerButtonCheckBox.Checked = true;
            this.showTimerButtonCheckBox.CheckState = CheckState.Checked;
            this.showTimerButtonCheckBox.Location = new Point(27, 168);
            this.showTimerButtonCheckBox.Name = "showTimerButtonCheckBox";
            this.showTimerButtonCheckBox.Size = new Size(116, 17);
            this.showTimerButtonCheckBox.TabIndex = 5;
            this.showTimerButtonCheckBox.Text = "Show Timer Button";
            this.showTimerButtonCheckBox.UseVisualStyleBackColor = true;
            // 
            // showCalendarButtonCheckBox
            // 
            this.showCalendarButtonCheckBox.AutoSize = true;
            this.showCalendarButtonCheckBox.Checked = true;
            this.showCalendarButtonCheckBox.CheckState = CheckState.Checked;
            this.showCalendarButtonCheckBox.Location = new Point(27, 145);
            this.showCalendarButtonCheckBox.Name = "showCalendarButtonCheckBox";
            this.showCalendarButtonCheckBox.Size = new Size(132, 17);
            this.showCalendarButtonCheckBox.TabIndex = 4;
            this.showCalendarButtonCheckBox.Text = "Show Calendar Button";
            this.showCalendarButtonCheckBox.UseVisualStyleBackColor = true;
            // 
            // showClipboardCleanerButtonCheckBox
            // 
            this.showClipboardCleanerButtonCheckBox.AutoSize = true;
            this.showClipboardCleanerButtonCheckBox.Checked = true;
            this.showClipboardCleanerButtonCheckBox.CheckState = CheckState.Checked;
            this.showClipboardCleanerButtonCheckBox.Location = new Point(27, 122);
            this.showClipboardCleanerButtonCheckBox.Name = "showClipboardCleanerButtonCheckBox";
            this.showClipboardCleanerButtonCheckBox.Size = new Size(173, 17);
            this.showClipboardCleanerButtonCheckBox.TabIndex = 3;
            this.showClipboardCleanerButtonCheckBox.Text = "Show Clipboard Cleaner Button";
            this.showClipboardCleanerButtonCheckBox.UseVisualStyleBackColor = true;
            // 
            // showClockCheckBox
            // 
            this.showClockCheckBox.AutoSize = true;
            this.showClockCheckBox.Checked = true;
            this.showClockCheckBox.CheckState = CheckState.Checked;
            this.showClockCheckBox.Location = new Point(27, 99);
            this.showClockCheckBox.Name = "showClockCheckBox";
            this.showClockCheckBox.Size = new Size(83, 17);
            this.showClockCheckBox.TabIndex = 2;
            this.showClockCheckBox.Text = "Show Clock";
            this.showClockCheckBox.UseVisualStyleBackColor = true;
            // 
            // thickBorderCheckBox
            // 
            this.thickBorderCheckBox.AutoSize = true;
            this.thickBorderCheckBox.Checked = true;
            this.thickBorderCheckBox.CheckState = CheckState.Checked;
            this.thickBorderCheckBox.Location = new Point(27, 53);
            this.thickBorderCheckBox.Name = "thickBorderCheckBox";
            this.thickBorderCheckBox.Size = new Size(87, 17);
            this.thickBorderCheckBox.TabIndex = 1;
            this.thickBorderCheckBox.Text = "Thick Border";
            this.thickBorderCheckBox.UseVisualStyleBackColor = true;
            // 
            // stretchWhenDockedCheckBox
            // 
            this.stretchWhenDockedCheckBox.AutoSize = true;
            this.stretchWhenDockedCheckBox.Checked = true;
            this.stretchWhenDockedCheckBox.CheckState = CheckState.Checked;
            this.stretchWhenDockedCheckBox.Location = new Point(27, 30);
            this.stretchWhenDockedCheckBox.Name = "stretchWhenDockedCheckBox";
            this.stretchWhenDockedCheckBox.Size = new Size(152, 17);
            this.stretchWhenDockedCheckBox.TabIndex = 0;
            this.stretchWhenDockedCheckBox.Text = "Stretch Bar When Docked";
            this.stretchWhenDockedCheckBox.UseVisualStyleBackColor = true;
            // 
            // barHighlightCheckColorSelector
            // 
            this.barHighlightCheckColorSelector.ForceOn = false;
            this.barHighlightCheckColorSelector.Location = new Point(313, 134);
            this.barHighlightCheckColorSelector.Name = "barHighlightCheckColorSelector";
            this.barHighlightCheckColorSelector.PropertyName = "Bar Highlight Color";
            this.barHighlightCheckColorSelector.Selected = false;
            this.barHighlightCheckColorSelector.SelectedValue = SystemColors.MenuHighlight;
            this.barHighlightCheckColorSelector.Size = new Size(244, 28);
            this.barHighlightCheckColorSelector.TabIndex = 10;
            // 
            // barBackColorCheckColorSelector
            // 
            this.barBackColorCheckColorSelector.ForceOn = false;
            this.barBackColorCheckColorSelector.Location = new Point(313, 99);
            this.barBackColorCheckColorSelector.Name = "barBackColorCheckColorSelector";
            this.barBackColorCheckColorSelector.PropertyName = "Bar Color";
            this.barBackColorCheckColorSelector.Selected = false;
            this.barBackColorCheckColorSelector.SelectedValue = SystemColors.Control;
            this.barBackColorCheckColorSelector.Size = new Size(244, 28);
            this.barBackColorCheckColorSelector.TabIndex = 9;
            // 
            // _activeTransparencyCheckDropDownDropDownSelector
            // 
            this._activeTransparencyCheckDropDownDropDownSelector.ForceOn = false;
            this._activeTransparencyCheckDropDownDropDownSelector.Location = new Point(313, 30);
            this._activeTransparencyCheckDropDownDropDownSelector.Name = "_activeTransparencyCheckDropDownDropDownSelector";
            this._activeTransparencyCheckDropDownDropDownSelector.PropertyName = "Active Transparency";
            this._activeTransparencyCheckDropDownDropDownSelector.PropertyTexts = new string[] { "0%", "5%", "10%", "15%", "20%", "25%", "30%", "35%", "40%", "45%", "50%", "55%", "60%", "65%", "70%", "75%", "80%", "85%", "90%" };
            this._activeTransparencyCheckDropDownDropDownSelector.PropertyValues = new string[] { "0", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80", "85", "90" };
            this._activeTransparencyCheckDropDownDropDownSelector.Selected = false;
            this._activeTransparencyCheckDropDownDropDownSelector.SelectedValue = "0";
            this._activeTransparencyCheckDropDownDropDownSelector.Size = new Size(244, 28);
            this._activeTransparencyCheckDropDownDropDownSelector.TabIndex = 8;
            // 
            // _passiveTransparencyCheckDropDownDropDownSelector
            // 
            this._passiveTransparencyCheckDropDownDropDownSelector.ForceOn = false;
            this._passiveTransparencyCheckDropDownDropDownSelector.Location = new Point(313, 65);
            this._passiveTransparencyCheckDropDownDropDownSelector.Name = "_passiveTransparencyCheckDropDownDropDownSelector";
            this._passiveTransparencyCheckDropDownDropDownSelector.PropertyName = "Passive Transparency";
            this._passiveTransparencyCheckDropDownDropDownSelector.PropertyTexts = new string[] { "0%", "5%", "10%", "15%", "20%", "25%", "30%", "35%", "40%", "45%", "50%", "55%", "60%", "65%", "70%", "75%", "80%", "85%", "90%" };
            this._passiveTransparencyCheckDropDownDropDownSelector.PropertyValues = new string[] { "0", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80", "85", "90" };
            this._passiveTransparencyCheckDropDownDropDownSelector.Selected = false;
            this._passiveTransparencyCheckDropDownDropDownSelector.SelectedValue = "0";
            this._passiveTransparencyCheckDropDownDropDownSelector.Size = new Size(244, 28);
            this._passiveTransparencyCheckDropDownDropDownSelector.TabIndex = 7;
            // 
            // buttonsTabPage
            // 
            this.buttonsTabPage.Controls.Add(this.buttonSetupControl);
            this.buttonsTabPage.Location = new Point(4, 22);
            this.buttonsTabPage.Name = "buttonsTabPage";
            this.buttonsTabPage.Padding = new Padding(3);
            this.buttonsTabPage.Size = new Size(823, 492);
            this.buttonsTabPage.TabIndex = 0;
            this.buttonsTabPage.Text = "Buttons";
            this.buttonsTabPage.UseVisualStyleBackColor = true;
            // 
            // buttonSetupControl
            // 
            this.buttonSetupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonSetupControl.Location = new Point(0, 0);
            this.buttonSetupControl.Name = "buttonSetupControl";
            this.buttonSetupControl.SelectedIndex = -1;
            this.buttonSetupControl.Size = new Size(823, 492);
            this.buttonSetupControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.buttonsTabPage);
            this.tabControl.Controls.Add(this.optionsTabPage);
            this.tabControl.Controls.Add(this.clockTabPage);
            this.tabControl.Controls.Add(this.encryptorPadTabPage);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(831, 518);
            this.tabControl.TabIndex = 0;
            // 
            // encryptorPadTabPage
            // 
            this.encryptorPadTabPage.Controls.Add(this.label6);
            this.encryptorPadTabPage.Controls.Add(this.shortcutFolderButton);
            this.encryptorPadTabPage.Controls.Add(this.encryptorPadDataLocationTextBox);
            this.encryptorPadTabPage.Location = new Point(4, 22);
            this.encryptorPadTabPage.Name = "encryptorPadTabPage";
            this.encryptorPadTabPage.Size = new Size(823, 492);
            this.encryptorPadTabPage.TabIndex = 3;
            this.encryptorPadTabPage.Text = "Encryptor Pad";
            this.encryptorPadTabPage.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(26, 26);
            this.label6.Name = "label6";
            this.label6.Size = new Size(36, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Folder";
            // 
            // shortcutFolderButton
            // 
            this.shortcutFolderButton.Location = new Point(489, 40);
            this.shortcutFolderButton.Name = "shortcutFolderButton";
            this.shortcutFolderButton.Size = new Size(75, 23);
            this.shortcutFolderButton.TabIndex = 8;
            this.shortcutFolderButton.Text = "Browse ...";
            this.shortcutFolderButton.UseVisualStyleBackColor = true;
            this.shortcutFolderButton.Click += new EventHandler(this.shortcutFolderButton_Click);
            // 
            // encryptorPadDataLocationTextBox
            // 
            this.encryptorPadDataLocationTextBox.Location = new Point(29, 42);
            this.encryptorPadDataLocationTextBox.Name = "encryptorPadDataLocationTextBox";
            this.encryptorPadDataLocationTextBox.Size = new Size(454, 20);
            this.encryptorPadDataLocationTextBox.TabIndex = 7;
            // 
            // LauncherProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(855, 580);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.tabControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(863, 607);
            this.Name = "LauncherProperties";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Launcher Properties";
            this.FormClosed += new FormClosedEventHandler(this.LauncherProperties_FormClosed);
            this.clockTabPage.ResumeLayout(false);
            this.clockTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.timeGroupBox.ResumeLayout(false);
            this.timeGroupBox.PerformLayout();
            this.dateGroupBox.ResumeLayout(false);
            this.dateGroupBox.PerformLayout();
            this.optionsTabPage.ResumeLayout(false);
            this.optionsTabPage.PerformLayout();
            this.buttonsTabPage.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.encryptorPadTabPage.ResumeLayout(false);
            this.encryptorPadTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
