namespace ServiceDbClient;

/// <summary>
/// Asks for the number of the order to open.
/// </summary>
public partial class DialogGoto : Form
{
    /// <summary>
    /// The number entered, or -1 when the field holds no number.
    /// </summary>
    public int ValueEntered => int.TryParse(textBoxNumber.Text.Trim(), out var number) && number >= 0 ? number : -1;

    public DialogGoto()
    {
        InitializeComponent();
    }
}
