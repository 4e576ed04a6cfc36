/*
 * Runs the login dialog. On load it loops until it gets a non-empty list of logins for
 * autocomplete or cancels, opening server settings when no list can be fetched and user management
 * when the list is empty. The OK button authenticates through IApiFacade and closes the dialog
 * with OK on success, or with Cancel after the allowed number of failures.
 */
using ServiceDb.Common.EntityModels.SQLite;
using NLog;
using ServiceDb.LibHelper;
using System.Media;

namespace ServiceDbClient;

public partial class FormLogin : Form
{
    private readonly IApiFacade _apiFacade;
    private readonly IFormFactory _formFactory;
    private readonly ILibHelper _libHelper;
    
    
    
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private const int MAX_LOGIN_ATTEMPTS = 3;
    /// <summary>
    /// Counts failed logins for this dialog instance; nothing resets it.
    /// </summary>
    private int _loginAttemptsCount = 0;

    public FormLogin(IApiFacade apiFacade, IFormFactory formFactory, ILibHelper libHelper)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        _formFactory = formFactory;
        _libHelper = libHelper;
        
        //Это нужно, чтобы при старте было указано, что сообщения не активны
        _apiFacade.SetMessagingMode(false);
        // Stores the shared DPI scale used by UIHelpers, for example 144 DPI gives 1.5.
        using (var graphics = CreateGraphics())
            UIHelpers.ScalingFactor = graphics.DpiX / 96;
    }

    private async void FormLogin_Load(object sender, EventArgs e)
    {
        SplashLoad splash = new SplashLoad()
        {
            BackColor = SystemColors.ControlDark,
        };
        
        splash.Show(this);
        
        _logger.Debug("DEMO MODE");
        while (true)
        {
            var users = await ApiAvailabilityChecker.RetrieveLogins();
            
            // A null list sends the user to settings. After OK, the server address is reloaded and
            // the loop asks again; any other settings result cancels the login.
            if (users is null)
            {
                var settingsResult = _formFactory.ShowDialog<FormSettings>();
                if (settingsResult != DialogResult.OK)
                {
                    DialogResult = DialogResult.Cancel;
                    break;
                }
                
                _apiFacade.ReloadServerAddress();
            }
            else
            {
                if (users.Any() == false)
                {
                    // With no logins, a successful sign-in with the built-in admin name and an
                    // empty password opens user management, and the loop then fetches the list
                    // again.
                    var adminExists = await _apiFacade.AuthenticateUser("TestAdmin", "");
                    if (adminExists)
                    {
                        _ = MessageBox.Show("Отсутствуют учётные записи пользователей для входа. Создайте как минимум одного активного пользователя.", "Вход невозможен", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _formFactory.ShowDialog<FormUsers>();
                    }
                    else
                    {
                        _logger.Error("There are no active users, but an authentication attempt with default credentials failed");
                        _ = MessageBox.Show("Отсутствуют учётные записи пользователей для входа", "Вход невозможен", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.Cancel;
                        break;
                    }
                }
                else
                {
                    var userNames = users.Select(u => u.Name).ToArray();
                    textBoxLogin.AutoCompleteCustomSource.AddRange(userNames);
                    break;
                }
            }
        }
        
        // Every exit from the loop is a break, so the splash is always closed here.
        splash.Close();
    }

    private async void buttonOk_Click(object sender, EventArgs e)
    {
        if (await _apiFacade.AuthenticateUser(textBoxLogin.Text, textBoxPassword.Text))
        {
            DialogResult = DialogResult.OK;
        }
        else
        {
            _loginAttemptsCount++;
            // The check is for equality, so the dialog closes with Cancel on the third failure;
            // the error highlighting below is still applied.
            if (_loginAttemptsCount == MAX_LOGIN_ATTEMPTS)
            {
                DialogResult = DialogResult.Cancel;
            }
            
            labelError.Visible = true;
            textBoxLogin.BackColor = Color.Salmon;
            textBoxPassword.BackColor = Color.Salmon;
            SystemSounds.Hand.Play();
        }
    }
}
