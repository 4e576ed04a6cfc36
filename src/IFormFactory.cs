namespace ServiceDbClient
{
    public interface IFormFactory
    {
        /// <summary>
        /// Null when the form could not be made; the reason is logged.
        /// </summary>
        T? Create<T>() where T : Form;
        /// <summary>
        /// Shows a new form of this type modally and disposes it; Cancel when it could not be made.
        /// </summary>
        DialogResult ShowDialog<T>() where T : Form;
    }
}
