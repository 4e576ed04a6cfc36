/*
 * A modal editor for one User: the constructor takes that user and the names already in use, Load
 * copies the user's fields into the controls, and the Save click writes the edited name and flags
 * back into the same User object. The caller reads DialogResult, where OK means the object was
 * modified.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    public partial class DialogUserEdit : Form
    {
        private readonly User _user;
        /// <summary>
        /// Checked with a plain, case-sensitive Contains against the trimmed new name.
        /// </summary>
        private readonly List<string> _existingNames;

        public DialogUserEdit(User usr, List<string> existingNames)
        {
            InitializeComponent();
            _user = usr;
            _existingNames = existingNames;
        }

        private void DialogUserEdit_Load(object sender, EventArgs e)
        {
            textBoxName.Text = _user.Name;
            checkBoxIsActive.Checked = _user.IsActive;
            checkBoxIsAdmin.Checked = _user.IsAdmin;
            checkBoxSetPassword.Enabled = false;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            var newName = textBoxName.Text.Trim();
            // Example: stored name "ivan" and input " ivan " trim to equal strings, so nameChanged
            // is false and no duplicate check runs.
            var nameChanged = (newName != _user.Name);
            if (nameChanged && _existingNames.Contains(newName))
            {
                // On a duplicate, DialogResult stays unset, so the dialog remains open for
                // correction.
                labelError.Visible = true;
                textBoxName.BackColor = Color.Salmon;
                System.Media.SystemSounds.Hand.Play();
            }
            else
            {
                textBoxName.BackColor = SystemColors.Window;
                var changePassword = checkBoxSetPassword.Checked;
                var passwordText = textBoxPassword.Text;
                var password = BCrypt.Net.BCrypt.EnhancedHashPassword(passwordText);

                var isActive = checkBoxIsActive.Checked;
                var isActiveChanged = _user.IsActive != isActive;
                var isAdmin = checkBoxIsAdmin.Checked;
                var isAdminChanged = _user.IsAdmin != isAdmin;
                // Setting DialogResult closes the modal dialog; Cancel signals nothing was
                // changed.
                var isUserChanged = nameChanged || changePassword || isActiveChanged || isAdminChanged;
                if (isUserChanged)
                {
                    _user.Name = newName;
                    _user.IsActive = isActive;
                    _user.IsAdmin = isAdmin;

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Ничего не изменилось
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        private void checkBoxSetPassword_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
