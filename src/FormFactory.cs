using Microsoft.Extensions.DependencyInjection;

namespace ServiceDbClient
{
    /// <summary>
    /// Makes forms with their constructor arguments taken from the DI container, so forms need not
    /// be registered there themselves.
    /// </summary>
    public class FormFactory : IFormFactory
    {
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly IServiceProvider _serviceProvider;

        public FormFactory(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public T? Create<T>() where T : Form
        {
            try
            {
                return ActivatorUtilities.CreateInstance<T>(_serviceProvider);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Form {form} creation error", typeof(T).Name);
                return null;
            }
        }

        public DialogResult ShowDialog<T>() where T : Form
        {
            using var form = Create<T>();
            return form?.ShowDialog() ?? DialogResult.Cancel;
        }
    }
}
