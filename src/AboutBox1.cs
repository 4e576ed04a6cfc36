using System.Reflection;

namespace ServiceDbClient;

/// <summary>
/// The about box: the program's name and version.
/// </summary>
public partial class AboutBox1 : Form
{
    public AboutBox1()
    {
        InitializeComponent();
        var assembly = Assembly.GetExecutingAssembly().GetName();
        labelProductName.Text = assembly.Name;
        labelVersion.Text = $"Версия {assembly.Version}";
    }
}
