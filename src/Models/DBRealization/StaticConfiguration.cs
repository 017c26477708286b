/*
 * Holds the single shared context; it is null until App assigns it at startup.
 */
namespace Models.DBRealization
{
    public static class StaticConfiguration
    {
        public static DBModel DBModel { get; set; }
    }
}
