namespace ServiceDbClient;

/// <summary>
/// Shown by FormLogin while it reaches the server.
/// </summary>
public partial class SplashLoad : Form
{
    public SplashLoad()
    {
        InitializeComponent();
    }
}
