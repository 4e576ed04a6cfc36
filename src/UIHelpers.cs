/*
 * Sets which controls and menu items are enabled for the user's role, and asks the user to confirm
 * a deletion. Both admin switchers walk the whole tree recursively, so a tagged control inside a
 * panel or a tagged item in a submenu is reached. Untagged entries keep their state.
 * ButtonsStateSwitcher looks only at the direct children.
 */
namespace ServiceDbClient
{
    public static class UIHelpers
    {
        /// <summary>
        /// Controls and menu items with this tag are enabled for admins only.
        /// </summary>
        private const string AdminTag = "OnlyAdmin";

        /// <summary>
        /// The screen's scale against 96 DPI; FormLogin sets it at start.
        /// </summary>
        public static float ScalingFactor { get; set; } = 1f;

        public static void SwitchControlsStateIfAdmin(Control.ControlCollection controls, bool isAdmin)
        {
            foreach (Control control in controls)
            {
                // Equals on the constant compares it with the Tag object, so a null or non-string
                // tag gives false.
                if (AdminTag.Equals(control.Tag)) control.Enabled = isAdmin;
                // Recurses even when this control is untagged, since its children may be tagged.
                SwitchControlsStateIfAdmin(control.Controls, isAdmin);
            }
        }

        public static void SwitchMenuItemsStateIfAdmin(ToolStripItemCollection items, bool isAdmin)
        {
            foreach (ToolStripItem item in items)
            {
                if (AdminTag.Equals(item.Tag)) item.Enabled = isAdmin;
                if (item is ToolStripDropDownItem dropDownItem)
                    SwitchMenuItemsStateIfAdmin(dropDownItem.DropDownItems, isAdmin);
            }
        }

        public static void ButtonsStateSwitcher(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control control in controls)
            {
                if (control is Button) control.Enabled = enabled;
            }
        }

        public static DialogResult ShowDeletionRequest()
        {
            // Button2 makes Cancel the default, so pressing Enter does not delete.
            return MessageBox.Show("Удалить выбранную запись?", "Подтвердите удаление",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }
    }
}
