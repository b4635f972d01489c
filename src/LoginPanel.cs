using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace TaskPoolTray
{
    /// <summary>
    /// Connection fields: username, password, customer code and the taskpool URL.
    /// </summary>
    public class LoginPanel : UserControl, ILocalizable
    {
        public TextBox tbUsername;
        public TextBox tbPassword;
        public TextBox tbCustomerCode;
        public TextBox tbTaskpoolUrl;
        private Label lbUsername;
        private Label lbPassword;
        private Label lbCustomerCode;
        private Label lbTaskpoolUrl;

        /// <summary>
        /// True when the customer code comes from the server rather than from the user.
        /// </summary>
        public bool CustomerCodeFromServer { get; set; }

        public LoginPanel()
        {
            Size = new Size(396, 101);
            lbUsername = AddLabel(0);
            tbUsername = AddTextBox(0);
            lbPassword = AddLabel(1);
            tbPassword = AddTextBox(1);
            tbPassword.UseSystemPasswordChar = true;
            lbCustomerCode = AddLabel(2);
            tbCustomerCode = AddTextBox(2);
            lbTaskpoolUrl = AddLabel(3);
            tbTaskpoolUrl = AddTextBox(3);
            UpdateLocalizedTexts();
        }

        private Label AddLabel(int row)
        {
            Label label = new Label { AutoSize = true, Location = new Point(3, 6 + row * 25) };
            Controls.Add(label);
            return label;
        }

        private TextBox AddTextBox(int row)
        {
            TextBox textBox = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(110, 3 + row * 25),
                Size = new Size(283, 20),
                TabIndex = row
            };
            Controls.Add(textBox);
            return textBox;
        }

        public void ToggleCustomerCode(bool enabled)
        {
            tbCustomerCode.Enabled = enabled;
        }

        public void UpdateLocalizedTexts()
        {
            ResourceManager rm = TaskpoolApplicationContext.ResourceManger;
            CultureInfo ci = TaskpoolApplicationContext.CurrentCulture;

            lbUsername.Text = rm.GetString("login.username", ci) + ":";
            lbPassword.Text = rm.GetString("login.password", ci) + ":";
            lbCustomerCode.Text = rm.GetString("login.customerCode", ci) + ":";
            lbTaskpoolUrl.Text = rm.GetString("login.taskpoolUrl", ci) + ":";
        }
    }
}
