namespace Daldadex.Migrations
{
    public partial class DanhMucMigrations
    {
    }
}
