namespace ServiceDb.Common.EntityModels.SQLite
{
    /// <summary>
    /// A record the server stores under its own route; Name is what lists and combo boxes show.
    /// </summary>
    public interface IBaseModel
    {
        int Id { get; set; }
        string Name { get; }
    }

    public interface INamedModel : IBaseModel
    {
        new string Name { get; set; }
    }
}
