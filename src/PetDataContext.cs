/*
 * Maps the Accounts and Professionals tables for LINQ to SQL. Each context builds its connection
 * through the ADO.NET provider that the PetConnectionString entry names, and an account reaches
 * its professionals through their accountid column.
 */
using System.Configuration;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

public partial class PetDataContext : DataContext
{
    public PetDataContext() : base(Connect())
    {
    }

    static DbConnection Connect()
    {
        ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["PetConnectionString"];
        // If there is no PetConnectionString entry, settings is null and this line throws.
        DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
        connection.ConnectionString = settings.ConnectionString;
        return connection;
    }

    public Table<Account> Accounts
    {
        get { return GetTable<Account>(); }
    }
}

[Table(Name = "Accounts")]
public partial class Account
{
    private EntitySet<Professional> _Professionals = new EntitySet<Professional>();

    [Column(IsPrimaryKey = true)] public int id { get; set; }
    [Column] public string email { get; set; }
    [Column] public string password { get; set; }

    [Association(Storage = "_Professionals", OtherKey = "accountid")]
    public EntitySet<Professional> Professionals
    {
        get { return _Professionals; }
        // Assign puts value's items into the existing set and does not replace the EntitySet
        // instance, so the association keeps tracking the same set.
        set { _Professionals.Assign(value); }
    }
}

[Table(Name = "Professionals")]
public partial class Professional
{
    [Column(IsPrimaryKey = true)] public int id { get; set; }
    [Column] public int accountid { get; set; }
    [Column] public string firstname { get; set; }
    [Column] public string lastname { get; set; }
}
