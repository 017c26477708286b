/*
 * Common Id contract; MainWindow casts selected list items to it.
 */
namespace Models.Interfaces
{
    public interface IKey
    {
        int Id { get; set; }
    }
}
