/*
 * Settings window with two pages, General and Filters, chosen from a tree on the left. LoadConfig
 * copies a Properties.Settings object and the current filter sets into the controls, and
 * SaveConfig writes them back. The two directions convert units and color names in opposite ways,
 * so a change on one side needs the matching change on the other. The filter grid's two color
 * columns are owner-drawn with a swatch beside each name, both in the cells and in the open
 * drop-down. Connection data is only displayed here; it is edited through a separate LoginForm
 * opened by the Change button.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using TaskPoolTray.Properties;
using System.Drawing.Text;
using System.Resources;

namespace TaskPoolTray {
    /// <summary>
    /// Form that edits application settings; its ILocalizable part is UpdateLocalizedTexts, which
    /// re-reads every caption from the shared resource manager.
    /// </summary>
    public class ConfigurationDialog : Form, ILocalizable {
        /// <summary>
        /// The page panel now shown and docked. SwitchPanel hides and undocks it before showing
        /// another. It stays null until the first SwitchPanel call from the Load event.
        /// </summary>
        private Panel prevPanel;

        /// <summary>
        /// Text-column entry meaning "use the pool's color". It is stored as
        /// FilterIcon.poolColorName, not as this string.
        /// </summary>
        public const string POOL_COLOR = "Pool";
        public const string DEFAULT_COLOR = "Default";
        /// <summary>
        /// Background-column versions of POOL_COLOR and DEFAULT_COLOR. The trailing space keeps the
        /// two columns' item lists different, which dgvFilters_EditingControlShowing relies on to
        /// tell which column's combo box is being edited; SaveFiltersConfig compares background
        /// cells against these exact strings.
        /// </summary>
        public const string POOL_BG_COLOR = "Pool ";
        public const string DEFAULT_BG_COLOR = "Default ";
        /// <summary>
        /// Added to the content height when the constructor sizes the form.
        /// </summary>
        public const int TITLE_BAR_HEIGHT = 20;
        public const string PRODUCT_VERSION_LABEL = "TaskPool Tray ";

        private System.ComponentModel.IContainer components;
        private GroupBox gbConnection;
        private TreeView treeView;
        private SplitContainer scTop;
        private Panel pnGeneral;
        private Panel pnFilters;
        private GroupBox gbFilters;
        private GroupBox gbPeriods;
        private SplitContainer scSettings;
        private Button btCancel;
        private Button btOK;
        private Label lbPopUpShowTime;
        private Label lbCommentsThreadPeriod;
        private NumericUpDown numericCommentsThreadPeriod;
        private TrackBar trackBarPopUpShowTime;
        private SplitContainer scGeneral;
        private Label lbLong;
        private Label lbShort;
        private DataGridView dgvFilters;
        /// <summary>
        /// Grid columns are also looked up by Name ("selected", "name", "textColor", "backColor",
        /// "id") throughout the class, so renaming one means changing those strings too. The hidden
        /// id column maps a row back to its Filter.
        /// </summary>
        private DataGridViewCheckBoxColumn selected;
        private DataGridViewTextBoxColumn name;
        private DataGridViewComboBoxColumn textColor;
        private DataGridViewComboBoxColumn backColor;
        private DataGridViewTextBoxColumn id;
        private GroupBox gbListing;
        private RadioButton rbLong;
        private RadioButton rbShort;
        private GroupBox gbGeneral;
        private CheckBox ckbStartOnStartup;
        private Button btChange;
        /// <summary>
        /// Disabled in InitializeComponent, so connection fields here are display-only; edits go
        /// through btChange_Click.
        /// </summary>
        private LoginPanel loginPanel;
        private Label lbProductVersion;
        private Label lbSecurityProtocol;
        /// <summary>
        /// Bound to the SecurityProtocolType values in the constructor; SaveGeneralConfig parses
        /// its text back with Enum.Parse.
        /// </summary>
        private ComboBox cbSecurityProtocol;

        public ConfigurationDialog() {
            InitializeComponent();
            // Sizes the form to the tree column plus the general page, and the outer split plus
            // TITLE_BAR_HEIGHT. At the designer sizes this gives 100 + 412 = 512 wide and 374 + 20
            // = 394 high.
            Size = new Size(scTop.Panel1.Width + pnGeneral.Width, scSettings.Height + TITLE_BAR_HEIGHT);
            StartPosition = FormStartPosition.CenterScreen;

            Icon = global::TaskPoolTray.Properties.Resources.favicon;

            dgvFilters.EditingControlShowing += dgvFilters_EditingControlShowing;
            dgvFilters.CellClick += dgvFilters_CellClick;
            dgvFilters.CellPainting += dgvFilters_CellPainting;
            // Both color columns get every ConsoleColor name, and DrawComboBoxItem later turns
            // each name into a color with Color.FromName.
            foreach(ConsoleColor c in Enum.GetValues(typeof(ConsoleColor))) {
                string val = c.ToString();
                // "DarkYellow" is not a System.Drawing named color but "Olive" is, so the entry is
                // listed under the name Color.FromName can paint.
                if(val.Equals("DarkYellow")) {
                    val = "Olive";
                }
                ((DataGridViewComboBoxColumn)dgvFilters.Columns["textColor"]).Items.Add(val);
                ((DataGridViewComboBoxColumn)dgvFilters.Columns["backColor"]).Items.Add(val);
            }
            ((DataGridViewComboBoxColumn)dgvFilters.Columns["textColor"]).Items.Add(ConfigurationDialog.POOL_COLOR);
            ((DataGridViewComboBoxColumn)dgvFilters.Columns["textColor"]).Items.Add(ConfigurationDialog.DEFAULT_COLOR);
            ((DataGridViewComboBoxColumn)dgvFilters.Columns["backColor"]).Items.Add(ConfigurationDialog.POOL_BG_COLOR);
            ((DataGridViewComboBoxColumn)dgvFilters.Columns["backColor"]).Items.Add(ConfigurationDialog.DEFAULT_BG_COLOR);

            // LoadGeneralConfig selects an item by enum value, and SaveGeneralConfig reads back
            // the displayed name.
            cbSecurityProtocol.DataSource = Enum.GetValues(typeof(SecurityProtocolType));

            // Both pages start hidden; ConfigurationDialog_Load then shows pnGeneral through
            // SwitchPanel.
            pnFilters.Visible = false;
            pnGeneral.Visible = false;

            UpdateLocalizedTexts();
        }

        override 
        protected void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets each caption from TaskpoolApplicationContext's ResourceManager and culture,
        /// null-checking each control first. The keys "settings.long" and "settings.short" label
        /// both the track bar ends and the listing radio buttons.
        /// </summary>
        public void UpdateLocalizedTexts() {
            ResourceManager rm = TaskpoolApplicationContext.ResourceManger;
            CultureInfo ci = TaskpoolApplicationContext.CurrentCulture;

            if(this.treeView != null) {
                if(this.treeView.Nodes["nodeGeneral"] != null) {
                    this.treeView.Nodes["nodeGeneral"].Text = rm.GetString("settings.general", ci);
                }

                if (this.treeView.Nodes["nodeFilters"] != null) {
                    this.treeView.Nodes["nodeFilters"].Text = rm.GetString("settings.filters", ci);
                }
            }

            if (this.gbFilters != null) {
                this.gbFilters.Text = rm.GetString("settings.filters", ci);
            }
            if (this.gbGeneral != null) {
                this.gbGeneral.Text = rm.GetString("settings.general", ci);
            }
            if (this.gbListing != null) {
                this.gbListing.Text = rm.GetString("settings.listing", ci);
            }
            if (this.gbConnection != null) {
                this.gbConnection.Text = rm.GetString("settings.connection", ci);
            }
            if (this.gbPeriods != null) {
                this.gbPeriods.Text = rm.GetString("settings.periods", ci);
            }

            if (this.btChange != null) {
                this.btChange.Text = rm.GetString("settings.change", ci);
            }
            if (this.btOK != null) {
                this.btOK.Text = rm.GetString("dialog.ok", ci);
            }
            if (this.btCancel != null) {
                this.btCancel.Text = rm.GetString("dialog.cancel", ci);
            }

            if(this.lbCommentsThreadPeriod != null) {
                this.lbCommentsThreadPeriod.Text = rm.GetString("settings.commentsPeriod", ci) + ":";
            }
            if(this.lbLong != null) {
                this.lbLong.Text = rm.GetString("settings.long", ci);
            }
            if(this.lbPopUpShowTime != null) {
                this.lbPopUpShowTime.Text = rm.GetString("settings.popUpTime", ci) + ":";
            }
            if(this.lbProductVersion != null) {
                // Overwritten by the last statement of this method.
                this.lbProductVersion.Text = rm.GetString("settings.productVersion", ci) + ":";
            }
            if(this.lbShort != null) {
                this.lbShort.Text = rm.GetString("settings.short", ci);
            }

            if (this.name != null) {
                this.name.HeaderText = rm.GetString("settings.filters.name", ci);
            }
            if (this.textColor != null) {
                this.textColor.HeaderText = rm.GetString("settings.filters.textColor", ci);
            }
            if (this.backColor != null) {
                this.backColor.HeaderText = rm.GetString("settings.filters.backgroundColor", ci);
            }
            if (this.id != null) {
                this.id.HeaderText = rm.GetString("settings.filters.id", ci);
            }

            if (this.ckbStartOnStartup != null) {
                this.ckbStartOnStartup.Text = rm.GetString("settings.startOnStartup", ci);
            }
            if (this.lbSecurityProtocol != null) {
                this.lbSecurityProtocol.Text = rm.GetString("settings.securityProtocol", ci) + ":";
            }

            if (this.rbLong != null) {
                this.rbLong.Text = rm.GetString("settings.long", ci);
            }
            if (this.rbShort != null) {
                this.rbShort.Text = rm.GetString("settings.short", ci);
            }

            this.Text = rm.GetString("settings.settings", ci);

            if(this.loginPanel != null) {
                this.loginPanel.UpdateLocalizedTexts();
            }

            // Final version label: the prefix plus the product version, or the localized
            // "settings.productVersion" text when Utils.isEmpty finds the version empty.
            string productsVersion = TaskpoolApplicationContext.GetProductVersion();
            this.lbProductVersion.Text = PRODUCT_VERSION_LABEL + (Utils.isEmpty(productsVersion) ? rm.GetString("settings.productVersion", ci) : productsVersion);
        }

        /// <summary>
        /// Paints color cells itself: background, then swatch and name through DrawComboBoxItem.
        /// Setting e.Handled stops the grid's own painting. RowIndex -1 is the header row, left to
        /// default painting.
        /// </summary>
        private void dgvFilters_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e) {
            if(e.RowIndex >= 0 && (e.ColumnIndex == dgvFilters.Columns["textColor"].Index || e.ColumnIndex == dgvFilters.Columns["backColor"].Index)) {
                e.PaintBackground(e.ClipBounds, true);
                DataGridViewComboBoxColumn dgvCol = ((DataGridViewComboBoxColumn)dgvFilters.Columns[e.ColumnIndex]);

                string itemValue = dgvFilters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                // A fixed 22x11 swatch sits 2 pixels in from the left and is centered vertically;
                // a 22-pixel cell gives a top offset of (22 - 11) / 2 = 5. The text starts 2
                // pixels after the swatch.
                Rectangle colorRec = new Rectangle(e.CellBounds.Left + 2, e.CellBounds.Top + (e.CellBounds.Height - 11) / 2, 22, 11);
                RectangleF textRec = new RectangleF(colorRec.X + colorRec.Width + 2, colorRec.Y, e.CellBounds.Width - colorRec.Width - 2, colorRec.Height);

                DrawComboBoxItem(itemValue, colorRec, textRec, e.Graphics, dgvCol, SystemBrushes.WindowText);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A single click on a color cell selects it, enters edit mode and opens the list, so no
        /// second click is needed.
        /// </summary>
        private void dgvFilters_CellClick(Object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex >= 0 && (e.ColumnIndex == dgvFilters.Columns["textColor"].Index || e.ColumnIndex == dgvFilters.Columns["backColor"].Index)) {
                dgvFilters.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                // BeginEdit creates the editing ComboBox and raises EditingControlShowing, which
                // must happen before the next line casts EditingControl.
                dgvFilters.BeginEdit(true);
                ((ComboBox)dgvFilters.EditingControl).DroppedDown = true;
            }
        }
        /// <summary>
        /// Switches the editing ComboBox to owner drawing and attaches the drawer for its column.
        /// Items containing "Pool" mean the text column; otherwise it is the background column,
        /// whose entry is "Pool ".
        /// </summary>
        private void dgvFilters_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e) {
            if(e.Control is ComboBox) {
                ComboBox cb = (ComboBox)e.Control;
                cb.DrawMode = DrawMode.OwnerDrawFixed;
                // The grid can reuse its editing control for later edits, so the handler is
                // removed before it is added; otherwise each edit would attach one more copy.
                try {
                    if(cb.Items.Contains(POOL_COLOR)) {
                        cb.DrawItem -= new DrawItemEventHandler(ConfigurationDialog_DrawItemTextColors);
                    } else {
                        cb.DrawItem -= new DrawItemEventHandler(ConfigurationDialog_DrawItemBackColors);
                    }
                } catch(Exception) {
                    // Ignore exc
                }

                if(cb.Items.Contains(POOL_COLOR)) {
                    cb.DrawItem += new DrawItemEventHandler(ConfigurationDialog_DrawItemTextColors);
                } else {
                    cb.DrawItem += new DrawItemEventHandler(ConfigurationDialog_DrawItemBackColors);
                }
            }
        }

        /// <summary>
        /// Passes the column so DrawComboBoxItems reads items and defaults from the right list.
        /// </summary>
        private void ConfigurationDialog_DrawItemTextColors(Object sender, DrawItemEventArgs e) {
            DrawComboBoxItems(e, ((DataGridViewComboBoxColumn)dgvFilters.Columns["textColor"]));
        }

        private void ConfigurationDialog_DrawItemBackColors(Object sender, DrawItemEventArgs e) {
            DrawComboBoxItems(e, ((DataGridViewComboBoxColumn)dgvFilters.Columns["backColor"]));
        }

        /// <summary>
        /// Draws one drop-down entry: background, a swatch twice as wide as it is high, the name in
        /// highlight or normal text color, and a focus rectangle unless the state suppresses it.
        /// Index -1 means there is no item to draw. A 17-pixel item gets a 26x13 swatch at Left +
        /// 2, Top + 2.
        /// </summary>
        private void DrawComboBoxItems(DrawItemEventArgs e, DataGridViewComboBoxColumn dgvCol) {
            if(e.Index != -1) {
                e.DrawBackground();
                Brush brush = null;
                if((e.State & DrawItemState.Selected) != 0) {
                    brush = SystemBrushes.HighlightText;
                } else {
                    brush = SystemBrushes.WindowText;
                }

                Rectangle colorRec = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, (e.Bounds.Height - 4) * 2, (e.Bounds.Height - 4));
                RectangleF textRec = new RectangleF(colorRec.X + colorRec.Width + 2, colorRec.Y, e.Bounds.Width - colorRec.Width - 2, colorRec.Height);

                DrawComboBoxItem(dgvCol.Items[e.Index].ToString(), colorRec, textRec, e.Graphics, dgvCol, brush);

                if((e.State & DrawItemState.NoFocusRect) == 0) {
                    ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds, SystemPens.HighlightText.Color, SystemPens.Highlight.Color);
                }
            }
        }
        /// <summary>
        /// Shared by cell painting and drop-down drawing. "Pool" fills with Color.Empty, which is
        /// fully transparent, so only the border shows. The column's default entry uses
        /// FilterIcon's default color; any other name goes through Color.FromName.
        /// </summary>
        private void DrawComboBoxItem(string itemValue, Rectangle colorRec, RectangleF textRec, Graphics g, DataGridViewComboBoxColumn dgvCol, Brush brush) {
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;

            // The column Name decides which default applies, so "Default" and "Default " each map
            // to their own color.
            Color defaultColor = (dgvCol.Name.Equals("textColor")? FilterIcon.defaultTextColor : FilterIcon.defaultBackgroundColor);
            string defaultString = (dgvCol.Name.Equals("textColor")? DEFAULT_COLOR : DEFAULT_BG_COLOR);

            Color itemColor = itemValue.Equals(POOL_COLOR) ? Color.Empty : ( !itemValue.Equals(defaultString) ? Color.FromName(itemValue) : defaultColor);
            using(SolidBrush itemBrush = new SolidBrush(itemColor)) {
                g.FillRectangle(itemBrush, colorRec);
            }
            g.DrawRectangle(SystemPens.WindowText, colorRec);

            g.DrawString(itemValue, this.Font, brush, textRec, strFormat);
            strFormat.Dispose();
        }

        private void ConfigurationDialog_Load(Object sender, EventArgs e) {
            SwitchPanel(pnGeneral);
        }

        /// <summary>
        /// Pages are matched on node Name, not Text, because UpdateLocalizedTexts rewrites the
        /// Text.
        /// </summary>
        private void treeView_AfterSelect(Object sender, TreeViewEventArgs e) {
            if (e.Node.Name.Equals("nodeGeneral")) {
                SwitchPanel(pnGeneral);
            } else if (e.Node.Name.Equals("nodeFilters")) {
                SwitchPanel(pnFilters);
            }
        }

        /// <summary>
        /// Keeps one page docked Fill in scTop.Panel2 and hides and undocks the previous one.
        /// Choosing the current page again only reapplies Visible and Dock.
        /// </summary>
        private void SwitchPanel(Panel pn) {
            if(pn != prevPanel && prevPanel != null) {
                prevPanel.Visible = false;
                prevPanel.Dock = DockStyle.None;
            }
            pn.Visible = true;
            pn.Dock = DockStyle.Fill;

            prevPanel = pn;
        }

        public void SaveConfig(TaskPoolTray.Properties.Settings settings, Dictionary<string, Filter> allFilters, FiltersCollection selectedFilters) {
            SaveGeneralConfig(settings);
            SaveFiltersConfig(settings, allFilters, selectedFilters);
        }
        public void SaveGeneralConfig(TaskPoolTray.Properties.Settings settings) {
            SaveConnectionConfig(settings, loginPanel);

            // Minutes become milliseconds, and the filters period is half the comments period: 5
            // minutes gives 5 * 60 * 1000 = 300000 ms and 150000 ms. The maximum of 1440 gives
            // 86400000, which still fits in an int.
            settings.commentsThreadPeriod = (int)numericCommentsThreadPeriod.Value * 60 * 1000;
            settings.filtersThreadPeriod = settings.commentsThreadPeriod / 2;
            settings.popUpShowTime = trackBarPopUpShowTime.Value;
            // Stored as one of two Settings constants; LoadGeneralConfig treats anything but
            // listingLong as short.
            settings.listing = rbLong.Checked? TaskPoolTray.Properties.Settings.listingLong : TaskPoolTray.Properties.Settings.listingShort;
            settings.startOnStartup = ckbStartOnStartup.Checked;
            settings.securityProtocol = (SecurityProtocolType)(Enum.Parse(typeof(SecurityProtocolType), this.cbSecurityProtocol.Text));
        }

        /// <summary>
        /// Static and given the panel as a parameter, so it works with any LoginPanel. The password
        /// is passed through Utils.EncodeBase64 and isPasswordEncoded is set, so
        /// LoadConnectionConfig knows to decode it.
        /// </summary>
        public static void SaveConnectionConfig(TaskPoolTray.Properties.Settings settings, LoginPanel panel) {
            settings.login = panel.tbUsername.Text;
            settings.password = Utils.EncodeBase64(panel.tbPassword.Text);
            settings.isPasswordEncoded = true;
            settings.customerCodeFromServer = panel.CustomerCodeFromServer;
            settings.customerCode = panel.tbCustomerCode.Text;
            settings.taskpoolUrl = panel.tbTaskpoolUrl.Text;
        }

        /// <summary>
        /// Clears selectedFilters and refills it with the checked rows. Each row's hidden id looks
        /// its Filter up in Settings.Default.filters, not in the settings argument, and that Filter
        /// is updated in place.
        /// </summary>
        public void SaveFiltersConfig(TaskPoolTray.Properties.Settings settings, Dictionary<string, Filter> allFilters, FiltersCollection selectedFilters) {

            selectedFilters.Items.Clear();

            foreach(DataGridViewRow row in dgvFilters.Rows) {
                Filter f = TaskPoolTray.Properties.Settings.Default.filters.Items[row.Cells["id"].Value.ToString()];

                // Reverses LoadFiltersConfig's mapping: "Pool"/"Pool " become
                // FilterIcon.poolColorName, "Default"/"Default " become
                // FilterIcon.defaultColorName, and other names are stored as shown.
                f.iconTextColor = row.Cells["textColor"].Value.Equals(POOL_COLOR) ? FilterIcon.poolColorName :
                                        row.Cells["textColor"].Value.Equals(DEFAULT_COLOR) ? FilterIcon.defaultColorName :
                                                                row.Cells["textColor"].Value.ToString();
                f.iconBackgroundColor = row.Cells["backColor"].Value.Equals(POOL_BG_COLOR) ? FilterIcon.poolColorName :
                                                row.Cells["backColor"].Value.Equals(DEFAULT_BG_COLOR) ? FilterIcon.defaultColorName :
                                                                row.Cells["backColor"].Value.ToString();
                f.name = row.Cells["name"].Value.ToString();
                // EditedFormattedValue, not Value, so a checkbox toggled but still in edit mode
                // when OK is pressed still counts.
                f.selected = Convert.ToBoolean(row.Cells["selected"].EditedFormattedValue);
                if(f.selected) {
                    selectedFilters.Items.Add(f.id, f);
                }
            }
        }

        public void LoadConfig(TaskPoolTray.Properties.Settings settings, Dictionary<string, Filter> allFilters, FiltersCollection selectedFilters) {
            LoadGeneralConfig(settings);
            LoadFiltersConfig(settings, allFilters, selectedFilters);
        }
        public void LoadGeneralConfig(TaskPoolTray.Properties.Settings settings) {
            LoadConnectionConfig(settings, loginPanel);

            // Converts stored milliseconds back to minutes and clamps them to the control's range:
            // 300000 gives 5, while 60000 gives 1, which is raised to the minimum of 2.
            setProperValue(numericCommentsThreadPeriod, settings.commentsThreadPeriod / 60 / 1000);
            setProperValue(trackBarPopUpShowTime, settings.popUpShowTime);
            rbLong.Checked = settings.listing.Equals(TaskPoolTray.Properties.Settings.listingLong);
            // Exactly one radio button ends up checked.
            rbShort.Checked = !settings.listing.Equals(TaskPoolTray.Properties.Settings.listingLong);
            ckbStartOnStartup.Checked = settings.startOnStartup;
            this.cbSecurityProtocol.SelectedItem = settings.securityProtocol;
        }

        /// <summary>
        /// Decodes the password only when the flag says it was encoded. The customer code box is
        /// toggled by the inverse of CustomerCodeFromServer.
        /// </summary>
        public static void LoadConnectionConfig(TaskPoolTray.Properties.Settings settings, LoginPanel panel) {
            panel.tbUsername.Text = settings.login;
            if (settings.isPasswordEncoded) {
                panel.tbPassword.Text = Utils.DecodeBase64(settings.password);
            } else {
                panel.tbPassword.Text = settings.password;
            }
            panel.tbCustomerCode.Text = settings.customerCode;
            panel.CustomerCodeFromServer = settings.customerCodeFromServer;
            panel.ToggleCustomerCode(!panel.CustomerCodeFromServer);
            panel.tbTaskpoolUrl.Text = settings.taskpoolUrl;
        }

        /// <summary>
        /// Rebuilds the grid from settings.filters, keeping only keys also present in allFilters. A
        /// filter found in selectedFilters gets its lastViewDate copied and is marked selected; any
        /// other keeps its stored flag.
        /// </summary>
        public void LoadFiltersConfig(TaskPoolTray.Properties.Settings settings, Dictionary<string, Filter> allFilters, FiltersCollection selectedFilters) {
            dgvFilters.Rows.Clear();
            foreach(KeyValuePair<string, Filter> kv in settings.filters.Items) {
                if (allFilters.ContainsKey(kv.Key)) {
                    if(selectedFilters.Items.ContainsKey(kv.Key)) {
                        kv.Value.lastViewDate = selectedFilters.Items[kv.Key].lastViewDate;
                        kv.Value.selected = true;
                    }

                    DataGridViewRow dgvRow = new DataGridViewRow();
                    // Adds an empty row, then fills the last row's cells by column name.
                    dgvFilters.Rows.Add(dgvRow);

                    // An empty stored color falls back on poolColor: "Default" when that is empty
                    // too, otherwise "Pool". FilterIcon names map to the display entries, and any
                    // other value shows as-is. So iconTextColor "" with poolColor "Red" shows
                    // "Pool", and "Blue" shows "Blue".
                    dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells["textColor"].Value = ((String.Equals(kv.Value.iconTextColor, "") ? (String.Equals(kv.Value.poolColor, "") ? DEFAULT_COLOR : POOL_COLOR) : (String.Equals(kv.Value.iconTextColor, FilterIcon.defaultColorName) ? DEFAULT_COLOR : ((String.Equals(kv.Value.iconTextColor, FilterIcon.poolColorName) ? POOL_COLOR : kv.Value.iconTextColor)))));
                    // Same rule as the text column, but giving the trailing-space background
                    // entries.
                    dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells["backColor"].Value = ((String.Equals(kv.Value.iconBackgroundColor, "") ? (String.Equals(kv.Value.poolColor, "") ? DEFAULT_BG_COLOR : POOL_BG_COLOR) : (String.Equals(kv.Value.iconBackgroundColor, FilterIcon.defaultColorName) ? DEFAULT_BG_COLOR : ((String.Equals(kv.Value.iconBackgroundColor, FilterIcon.poolColorName) ? POOL_BG_COLOR : kv.Value.iconBackgroundColor)))));
                    dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells["name"].Value = kv.Value.name;
                    dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells["selected"].Value = kv.Value.selected;
                    dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells["id"].Value = kv.Value.id;
                }
            }
        }

        /// <summary>
        /// Clamps first, since TrackBar.Value throws ArgumentOutOfRangeException outside
        /// Minimum..Maximum. With 300..900, 1000 becomes 900 and 100 becomes 300.
        /// </summary>
        public void setProperValue(TrackBar track, int value) {
            if (value > track.Maximum) {
                track.Value = track.Maximum;
            } else if (value < track.Minimum) {
                track.Value = track.Minimum;
            } else {
                track.Value = value;
            }
        }
        /// <summary>
        /// Same clamp for NumericUpDown, with the long compared as a decimal; with 2..1440, 0
        /// becomes 2.
        /// </summary>
        public void setProperValue(NumericUpDown num, long value) {
            if (value > num.Maximum) {
                num.Value = num.Maximum;
            } else if (value < num.Minimum) {
                num.Value = num.Minimum;
            } else {
                num.Value = value;
            }
        }

        /// <summary>
        /// Shows a fixed English warning when Utils.IsValidUri rejects the login panel's URL text.
        /// </summary>
        private void tbTaskpoolUrl_Validating(Object sender, System.ComponentModel.CancelEventArgs e) {
            if(!Utils.IsValidUri(this.loginPanel.tbTaskpoolUrl.Text)) {
                TaskpoolApplicationContext.ResourceManger.GetString("settings.invalidUrl.error", TaskpoolApplicationContext.CurrentCulture);
                MessageBox.Show("Invalid url! Are you missing protocol (e.g. http://)?");
            }
        } 

        /// <summary>
        /// Edits the connection in a modal LoginForm seeded from Settings.Default. Only on OK is it
        /// saved, persisted with Save and reloaded into loginPanel so this dialog shows the stored
        /// values; the form is disposed either way.
        /// </summary>
        private void btChange_Click(Object sender, EventArgs e) {
            LoginForm frmLogin = new LoginForm();
            frmLogin.LoadConfig(TaskPoolTray.Properties.Settings.Default);
            frmLogin.ShowInTaskbar = false; // Not shown in taskbar so that user is not able to access ConfigurationDialog

            if (frmLogin.ShowDialog() == DialogResult.OK) {
                frmLogin.SaveConfig(TaskPoolTray.Properties.Settings.Default);
                TaskPoolTray.Properties.Settings.Default.Save();
                
                // Reload login data as saved by the login form
                LoadConnectionConfig(TaskPoolTray.Properties.Settings.Default, loginPanel);
            }
            frmLogin.Dispose();
        }

        /// <summary>
        /// Builds the layout: an outer horizontal split whose top holds scTop (fixed 100-pixel
        /// tree, both pages in Panel2) and whose bottom holds the version label, OK and Cancel. OK
        /// and Cancel set DialogResult and serve as AcceptButton and CancelButton, so Enter or Esc
        /// closes ShowDialog with that result. The comments period spans 2..1440 minutes (default
        /// 5) and pop-up time 300..900 (default 600); setProperValue clamps to these.
        /// </summary>
        private void InitializeComponent() {
            TreeNode treeNodeGeneral = new TreeNode("General");
            TreeNode treeNodeFilters = new TreeNode("Filters");
            this.gbConnection = new GroupBox();
            this.loginPanel = new LoginPanel();
            this.btChange = new Button();
            this.treeView = new TreeView();
            this.scTop = new SplitContainer();
            this.pnFilters = new Panel();
            this.gbFilters = new GroupBox();
            this.dgvFilters = new DataGridView();
            this.selected = new DataGridViewCheckBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.textColor = new DataGridViewComboBoxColumn();
            this.backColor = new DataGridViewComboBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.pnGeneral = new Panel();
            this.scGeneral = new SplitContainer();
            this.gbGeneral = new GroupBox();
            this.ckbStartOnStartup = new CheckBox();
            this.gbListing = new GroupBox();
            this.rbLong = new RadioButton();
            this.rbShort = new RadioButton();
            this.gbPeriods = new GroupBox();
            this.lbLong = new Label();
            this.lbShort = new Label();
            this.lbPopUpShowTime = new Label();
            this.lbCommentsThreadPeriod = new Label();
            this.numericCommentsThreadPeriod = new NumericUpDown();
            this.trackBarPopUpShowTime = new TrackBar();
            this.scSettings = new SplitContainer();
            this.lbProductVersion = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.cbSecurityProtocol = new ComboBox();
            this.lbSecurityProtocol = new Label();
            this.gbConnection.SuspendLayout();
            this.scTop.Panel1.SuspendLayout();
            this.scTop.Panel2.SuspendLayout();
            this.scTop.SuspendLayout();
            this.pnFilters.SuspendLayout();
            this.gbFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilters)).BeginInit();
            this.pnGeneral.SuspendLayout();
            this.scGeneral.Panel1.SuspendLayout();
            this.scGeneral.Panel2.SuspendLayout();
            this.scGeneral.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.gbListing.SuspendLayout();
            this.gbPeriods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCommentsThreadPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPopUpShowTime)).BeginInit();
            this.scSettings.Panel1.SuspendLayout();
            this.scSettings.Panel2.SuspendLayout();
            this.scSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnection
            // 
            this.gbConnection.Controls.Add(this.loginPanel);
            this.gbConnection.Controls.Add(this.btChange);
            this.gbConnection.Dock = DockStyle.Fill;
            this.gbConnection.Location = new Point(0, 0);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.Size = new Size(402, 136);
            this.gbConnection.TabIndex = 0;
            this.gbConnection.TabStop = false;
            this.gbConnection.Text = "Connection";
            // 
            // loginPanel
            // 
            this.loginPanel.CustomerCodeFromServer = false;
            this.loginPanel.Dock = DockStyle.Bottom;
            this.loginPanel.Enabled = false;
            this.loginPanel.Location = new Point(3, 32);
            this.loginPanel.Margin = new Padding(4, 5, 4, 5);
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.Size = new Size(396, 101);
            this.loginPanel.TabIndex = 5;
            // 
            // btChange
            // 
            this.btChange.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btChange.Location = new Point(337, 9);
            this.btChange.Name = "btChange";
            this.btChange.Size = new Size(59, 23);
            this.btChange.TabIndex = 4;
            this.btChange.Text = "Change";
            this.btChange.UseVisualStyleBackColor = true;
            this.btChange.Click += new EventHandler(this.btChange_Click);
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.Location = new Point(0, 0);
            this.treeView.Name = "treeView";
            treeNodeGeneral.Name = "nodeGeneral";
            treeNodeGeneral.Text = "General";
            treeNodeFilters.Name = "nodeFilters";
            treeNodeFilters.Text = "Filters";
            this.treeView.Nodes.AddRange(new TreeNode[] {
                treeNodeGeneral,
                treeNodeFilters});
            this.treeView.Size = new Size(100, 343);
            this.treeView.TabIndex = 1;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // scTop
            // 
            this.scTop.Dock = DockStyle.Fill;
            this.scTop.FixedPanel = FixedPanel.Panel1;
            this.scTop.IsSplitterFixed = true;
            this.scTop.Location = new Point(0, 0);
            this.scTop.Name = "scTop";
            this.scTop.Panel1.Controls.Add(this.treeView);
            this.scTop.Panel1MinSize = 100;
            this.scTop.Panel2.Controls.Add(this.pnFilters);
            this.scTop.Panel2.Controls.Add(this.pnGeneral);
            this.scTop.Size = new Size(895, 343);
            this.scTop.SplitterDistance = 100;
            this.scTop.TabIndex = 2;
            this.scTop.TabStop = false;
            // 
            // pnFilters
            // 
            this.pnFilters.Controls.Add(this.gbFilters);
            this.pnFilters.Location = new Point(3, 12);
            this.pnFilters.Name = "pnFilters";
            this.pnFilters.Padding = new Padding(5);
            this.pnFilters.Size = new Size(365, 323);
            this.pnFilters.TabIndex = 1;
            // 
            // gbFilters
            // 
            this.gbFilters.Controls.Add(this.dgvFilters);
            this.gbFilters.Dock = DockStyle.Fill;
            this.gbFilters.Location = new Point(5, 5);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new Size(355, 313);
            this.gbFilters.TabIndex = 0;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Filters";
            // 
            // dgvFilters
            // 
            this.dgvFilters.AllowUserToAddRows = false;
            this.dgvFilters.AllowUserToDeleteRows = false;
            this.dgvFilters.AllowUserToResizeRows = false;
            this.dgvFilters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFilters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFilters.Columns.AddRange(new DataGridViewColumn[] {
                this.selected,
                this.name,
                this.textColor,
                this.backColor,
                this.id});
            this.dgvFilters.Dock = DockStyle.Fill;
            this.dgvFilters.Location = new Point(3, 16);
            this.dgvFilters.MultiSelect = false;
            this.dgvFilters.Name = "dgvFilters";
            this.dgvFilters.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvFilters.RowHeadersVisible = false;
            this.dgvFilters.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvFilters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFilters.Size = new Size(349, 294);
            this.dgvFilters.TabIndex = 2;
            // 
            // selected
            // 
            this.selected.FalseValue = "false";
            this.selected.HeaderText = "";
            this.selected.MinimumWidth = 20;
            this.selected.Name = "selected";
            this.selected.TrueValue = "true";
            this.selected.Width = 20;
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.MinimumWidth = 20;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.ToolTipText = "gfgfgf";
            this.name.Width = 60;
            // 
            // textColor
            // 
            this.textColor.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.textColor.HeaderText = "Text Color";
            this.textColor.MinimumWidth = 20;
            this.textColor.Name = "textColor";
            this.textColor.Width = 55;
            // 
            // backColor
            // 
            this.backColor.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.backColor.HeaderText = "Background Color";
            this.backColor.MinimumWidth = 20;
            this.backColor.Name = "backColor";
            this.backColor.Width = 88;
            // 
            // id
            // 
            this.id.HeaderText = "Id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 41;
            // 
            // pnGeneral
            // 
            this.pnGeneral.Controls.Add(this.scGeneral);
            this.pnGeneral.Location = new Point(374, 15);
            this.pnGeneral.Name = "pnGeneral";
            this.pnGeneral.Padding = new Padding(5);
            this.pnGeneral.Size = new Size(412, 320);
            this.pnGeneral.TabIndex = 0;
            // 
            // scGeneral
            // 
            this.scGeneral.Dock = DockStyle.Fill;
            this.scGeneral.IsSplitterFixed = true;
            this.scGeneral.Location = new Point(5, 5);
            this.scGeneral.Name = "scGeneral";
            this.scGeneral.Orientation = Orientation.Horizontal;
            this.scGeneral.Panel1.Controls.Add(this.gbConnection);
            this.scGeneral.Panel2.Controls.Add(this.gbGeneral);
            this.scGeneral.Panel2.Controls.Add(this.gbListing);
            this.scGeneral.Panel2.Controls.Add(this.gbPeriods);
            this.scGeneral.Size = new Size(402, 310);
            this.scGeneral.SplitterDistance = 136;
            this.scGeneral.TabIndex = 0;
            this.scGeneral.TabStop = false;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.lbSecurityProtocol);
            this.gbGeneral.Controls.Add(this.cbSecurityProtocol);
            this.gbGeneral.Controls.Add(this.ckbStartOnStartup);
            this.gbGeneral.Dock = DockStyle.Bottom;
            this.gbGeneral.Location = new Point(0, 127);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new Size(402, 43);
            this.gbGeneral.TabIndex = 101;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // ckbStartOnStartup
            // 
            this.ckbStartOnStartup.AutoSize = true;
            this.ckbStartOnStartup.Location = new Point(9, 20);
            this.ckbStartOnStartup.Name = "ckbStartOnStartup";
            this.ckbStartOnStartup.Size = new Size(145, 17);
            this.ckbStartOnStartup.TabIndex = 0;
            this.ckbStartOnStartup.Text = "Start on Windows startup";
            this.ckbStartOnStartup.UseVisualStyleBackColor = true;
            // 
            // gbListing
            // 
            this.gbListing.Controls.Add(this.rbLong);
            this.gbListing.Controls.Add(this.rbShort);
            this.gbListing.Dock = DockStyle.Top;
            this.gbListing.Location = new Point(0, 100);
            this.gbListing.Name = "gbListing";
            this.gbListing.Size = new Size(402, 38);
            this.gbListing.TabIndex = 13;
            this.gbListing.TabStop = false;
            this.gbListing.Text = "New comments format";
            // 
            // rbLong
            // 
            this.rbLong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbLong.AutoSize = true;
            this.rbLong.Location = new Point(347, 9);
            this.rbLong.Name = "rbLong";
            this.rbLong.Size = new Size(45, 17);
            this.rbLong.TabIndex = 10;
            this.rbLong.TabStop = true;
            this.rbLong.Text = "long";
            this.rbLong.UseVisualStyleBackColor = true;
            // 
            // rbShort
            // 
            this.rbShort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbShort.AutoSize = true;
            this.rbShort.Location = new Point(279, 9);
            this.rbShort.Name = "rbShort";
            this.rbShort.Size = new Size(48, 17);
            this.rbShort.TabIndex = 11;
            this.rbShort.TabStop = true;
            this.rbShort.Text = "short";
            this.rbShort.UseVisualStyleBackColor = true;
            // 
            // gbPeriods
            // 
            this.gbPeriods.Controls.Add(this.lbLong);
            this.gbPeriods.Controls.Add(this.lbShort);
            this.gbPeriods.Controls.Add(this.lbPopUpShowTime);
            this.gbPeriods.Controls.Add(this.lbCommentsThreadPeriod);
            this.gbPeriods.Controls.Add(this.numericCommentsThreadPeriod);
            this.gbPeriods.Controls.Add(this.trackBarPopUpShowTime);
            this.gbPeriods.Dock = DockStyle.Top;
            this.gbPeriods.Location = new Point(0, 0);
            this.gbPeriods.Name = "gbPeriods";
            this.gbPeriods.Size = new Size(402, 100);
            this.gbPeriods.TabIndex = 0;
            this.gbPeriods.TabStop = false;
            this.gbPeriods.Text = "Periods";
            // 
            // lbLong
            // 
            this.lbLong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbLong.AutoSize = true;
            this.lbLong.Location = new Point(357, 74);
            this.lbLong.Name = "lbLong";
            this.lbLong.RightToLeft = RightToLeft.Yes;
            this.lbLong.Size = new Size(27, 13);
            this.lbLong.TabIndex = 5;
            this.lbLong.Text = "long";
            // 
            // lbShort
            // 
            this.lbShort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbShort.AutoSize = true;
            this.lbShort.Location = new Point(273, 74);
            this.lbShort.Name = "lbShort";
            this.lbShort.Size = new Size(30, 13);
            this.lbShort.TabIndex = 4;
            this.lbShort.Text = "short";
            // 
            // lbPopUpShowTime
            // 
            this.lbPopUpShowTime.AutoSize = true;
            this.lbPopUpShowTime.Location = new Point(6, 61);
            this.lbPopUpShowTime.Name = "lbPopUpShowTime";
            this.lbPopUpShowTime.Size = new Size(152, 13);
            this.lbPopUpShowTime.TabIndex = 3;
            this.lbPopUpShowTime.Text = "Show time of pop up message:";
            // 
            // lbCommentsThreadPeriod
            // 
            this.lbCommentsThreadPeriod.AutoSize = true;
            this.lbCommentsThreadPeriod.Location = new Point(6, 21);
            this.lbCommentsThreadPeriod.Name = "lbCommentsThreadPeriod";
            this.lbCommentsThreadPeriod.Size = new Size(224, 13);
            this.lbCommentsThreadPeriod.TabIndex = 2;
            this.lbCommentsThreadPeriod.Text = "Refresh period for new comments (in minutes):";
            // 
            // numericCommentsThreadPeriod
            // 
            this.numericCommentsThreadPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericCommentsThreadPeriod.Location = new Point(340, 19);
            this.numericCommentsThreadPeriod.Maximum = new decimal(new int[] {
                1440,
                0,
                0,
                0});
            this.numericCommentsThreadPeriod.Minimum = new decimal(new int[] {
                2,
                0,
                0,
                0});
            this.numericCommentsThreadPeriod.Name = "numericCommentsThreadPeriod";
            this.numericCommentsThreadPeriod.RightToLeft = RightToLeft.No;
            this.numericCommentsThreadPeriod.Size = new Size(56, 20);
            this.numericCommentsThreadPeriod.TabIndex = 6;
            this.numericCommentsThreadPeriod.TextAlign = HorizontalAlignment.Right;
            this.numericCommentsThreadPeriod.Value = new decimal(new int[] {
                5,
                0,
                0,
                0});
            // 
            // trackBarPopUpShowTime
            // 
            this.trackBarPopUpShowTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.trackBarPopUpShowTime.Location = new Point(276, 42);
            this.trackBarPopUpShowTime.Maximum = 900;
            this.trackBarPopUpShowTime.Minimum = 300;
            this.trackBarPopUpShowTime.Name = "trackBarPopUpShowTime";
            this.trackBarPopUpShowTime.Size = new Size(120, 45);
            this.trackBarPopUpShowTime.TabIndex = 7;
            this.trackBarPopUpShowTime.Value = 600;
            // 
            // scSettings
            // 
            this.scSettings.Dock = DockStyle.Fill;
            this.scSettings.IsSplitterFixed = true;
            this.scSettings.Location = new Point(0, 0);
            this.scSettings.Name = "scSettings";
            this.scSettings.Orientation = Orientation.Horizontal;
            this.scSettings.Panel1.Controls.Add(this.scTop);
            this.scSettings.Panel2.Controls.Add(this.lbProductVersion);
            this.scSettings.Panel2.Controls.Add(this.btCancel);
            this.scSettings.Panel2.Controls.Add(this.btOK);
            this.scSettings.Size = new Size(895, 374);
            this.scSettings.SplitterDistance = 343;
            this.scSettings.TabIndex = 3;
            this.scSettings.TabStop = false;
            // 
            // lbProductVersion
            // 
            this.lbProductVersion.AutoSize = true;
            this.lbProductVersion.Location = new Point(9, 1);
            this.lbProductVersion.Name = "lbProductVersion";
            this.lbProductVersion.Size = new Size(79, 13);
            this.lbProductVersion.TabIndex = 4;
            this.lbProductVersion.Text = "TaskPool Tray ";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.AutoSize = true;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(817, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 100;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.AutoSize = true;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(736, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 99;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // cbSecurityProtocol
            // 
            this.cbSecurityProtocol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbSecurityProtocol.FormattingEnabled = true;
            this.cbSecurityProtocol.Location = new Point(344, 18);
            this.cbSecurityProtocol.Name = "cbSecurityProtocol";
            this.cbSecurityProtocol.Size = new Size(52, 21);
            this.cbSecurityProtocol.TabIndex = 1;
            // 
            // lbSecurityProtocol
            // 
            this.lbSecurityProtocol.AutoSize = true;
            this.lbSecurityProtocol.Location = new Point(180, 21);
            this.lbSecurityProtocol.Name = "lbSecurityProtocol";
            this.lbSecurityProtocol.Size = new Size(89, 13);
            this.lbSecurityProtocol.TabIndex = 2;
            this.lbSecurityProtocol.Text = "Security protocol:";
            // 
            // ConfigurationDialog
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(895, 374);
            this.Controls.Add(this.scSettings);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationDialog";
            this.Text = "Settings";
            this.Load += new EventHandler(this.ConfigurationDialog_Load);
            this.gbConnection.ResumeLayout(false);
            this.scTop.Panel1.ResumeLayout(false);
            this.scTop.Panel2.ResumeLayout(false);
            this.scTop.ResumeLayout(false);
            this.pnFilters.ResumeLayout(false);
            this.gbFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilters)).EndInit();
            this.pnGeneral.ResumeLayout(false);
            this.scGeneral.Panel1.ResumeLayout(false);
            this.scGeneral.Panel2.ResumeLayout(false);
            this.scGeneral.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbListing.ResumeLayout(false);
            this.gbListing.PerformLayout();
            this.gbPeriods.ResumeLayout(false);
            this.gbPeriods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCommentsThreadPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPopUpShowTime)).EndInit();
            this.scSettings.Panel1.ResumeLayout(false);
            this.scSettings.Panel2.ResumeLayout(false);
            this.scSettings.Panel2.PerformLayout();
            this.scSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
