// Stand-in for the ServiceDb REST server, written from ServiceDbClient's calls: a minimal API on
// the SDK's own web server over SQLite. Start it with --urls (default http://localhost:5000) and
// --Database (the SQLite file, default servicedb.sqlite in the working folder).
using System.Security.Cryptography;
using Microsoft.EntityFrameworkCore;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDb.Common.EntityModels.SQLite.DTOs;
using ServiceDbServer;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<ServiceDbContext>(o => o.UseSqlite($"Data Source={builder.Configuration["Database"] ?? "servicedb.sqlite"}"));
var app = builder.Build();
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<ServiceDbContext>().Database.EnsureCreated();

app.MapPost("login", async (LoginDto login, ServiceDbContext db) =>
{
    var user = await db.Users.AsNoTracking().FirstOrDefaultAsync(u => u.IsActive && u.Name == login.Name);
    // The first start has no users: TestAdmin signs in as an admin until an active user exists.
    if (user is null && login.Name == "TestAdmin" && !await db.Users.AnyAsync(u => u.IsActive))
        user = new User { Name = "TestAdmin", IsActive = true, IsAdmin = true };
    if (user is null || login.Password != string.Empty)
        return Results.Unauthorized();
    return Results.Ok(new AuthDataDto { User = user, Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)) });
});

Crud<User>("users", list: (q, request) => ActiveOnly(q, request, u => u.IsActive));
Crud<Engineer>("engineers", list: (q, request) => ActiveOnly(q, request, e => e.IsActive));
Crud<Status>("statuses", list: (q, _) => q.OrderBy(s => s.Sequence));
Crud<Warranty>("warranties", deletedCode: StatusCodes.Status200OK);
Crud<Devmodel>("devmodels");
Crud<Product>("products");
Crud<ProdLevel>("prodlevels", q => q.Include(p => p.ChildLevels).Include(p => p.Products));
app.MapGet("prodlevels/top", (ServiceDbContext db) =>
    db.Set<ProdLevel>().AsNoTracking().Include(p => p.ChildLevels).Include(p => p.Products).Where(p => p.ParentId == null).ToListAsync());

Crud<Devtype>("devtypes", q => q.Include(t => t.Devbrands).Include(t => t.Devaccessories),
    shape: t => t.Devbrands.ForEach(b => b.Devtypes = new()),
    update: (db, stored, sent) =>
    {
        stored.Name = sent.Name;
        stored.Devaccessories.RemoveAll(a => sent.Devaccessories.All(s => s.Id != a.Id));
        foreach (var accessory in sent.Devaccessories)
        {
            if (stored.Devaccessories.Find(a => a.Id == accessory.Id && a.Id != 0) is { } storedAccessory)
                storedAccessory.Name = accessory.Name;
            else
                stored.Devaccessories.Add(new Devaccessory { Name = accessory.Name });
        }
    });

Crud<Devbrand>("devbrands", q => q.Include(b => b.Devtypes).Include(b => b.Devmodels),
    shape: b => b.Devtypes.ForEach(t => t.Devbrands = new()),
    add: (db, sent) => sent.Devtypes = Tracked(db, sent.Devtypes),
    update: (db, stored, sent) =>
    {
        stored.Name = sent.Name;
        stored.IsUniversalType = sent.IsUniversalType;
        stored.Devtypes.Clear();
        stored.Devtypes.AddRange(Tracked(db, sent.Devtypes));
    });

var orders = Crud<Order>("orders", OrderGraph, listed: false,
    add: (db, sent) =>
    {
        sent.Devaccessories = Tracked(db, sent.Devaccessories);
        if (sent.Customer is { Id: > 0 } customer) db.Attach(customer).State = EntityState.Modified;
        sent.OrderProducts.ForEach(p => { p.Id = 0; p.Product = null; });
        ClearLinks(sent);
    },
    update: (db, stored, sent) =>
    {
        ClearLinks(sent);
        db.Entry(stored).CurrentValues.SetValues(sent);
        if (sent.Customer is not null)
        {
            stored.Customer ??= new Customer();
            stored.Customer.Name = sent.Customer.Name;
            stored.Customer.Phone = sent.Customer.Phone;
            stored.Customer.Address = sent.Customer.Address;
        }
        stored.Devaccessories.Clear();
        stored.Devaccessories.AddRange(Tracked(db, sent.Devaccessories));
        stored.OrderProducts.RemoveAll(p => sent.OrderProducts.All(s => s.Id != p.Id));
        foreach (var product in sent.OrderProducts)
        {
            if (stored.OrderProducts.Find(p => p.Id == product.Id && p.Id != 0) is { } storedProduct)
                db.Entry(storedProduct).CurrentValues.SetValues(product);
            else
                stored.OrderProducts.Add(new OrderProduct { ProductId = product.ProductId, Price = product.Price, Quantity = product.Quantity });
        }
    });
orders.MapGet("", async (ServiceDbContext db) => (await Filtered(db, new FilterDto())).Select(o => new OrderDto(o)));
orders.MapPost("filtered-short", async (FilterDto filter, ServiceDbContext db) => (await Filtered(db, filter)).Select(o => new OrderDto(o)));
orders.MapPost("filtered-extended", (FilterDto filter, ServiceDbContext db) => Filtered(db, filter));
orders.MapGet("maxnum", async (ServiceDbContext db) => await db.Orders.MaxAsync(o => (int?)o.Docnum) ?? 0);

app.Run();

/// <summary>
/// GET (where listed), GET {id}, POST, PUT {id} and DELETE {id} of one model. load names what its
/// answers carry, shape cuts the links back to the record so that no answer loops, add readies a
/// new record's links, and update writes what was sent into the stored record; by default its own
/// fields.
/// </summary>
RouteGroupBuilder Crud<T>(string route,
    Func<IQueryable<T>, IQueryable<T>>? load = null,
    Action<T>? shape = null,
    Func<IQueryable<T>, HttpRequest, IQueryable<T>>? list = null,
    Action<ServiceDbContext, T>? add = null,
    Action<ServiceDbContext, T, T>? update = null,
    int deletedCode = StatusCodes.Status204NoContent,
    bool listed = true) where T : class, IBaseModel
{
    load ??= q => q;
    var group = app.MapGroup(route);
    async Task<T?> Find(ServiceDbContext db, int id)
    {
        var item = await load(db.Set<T>().AsNoTracking()).FirstOrDefaultAsync(x => x.Id == id);
        if (item is not null) shape?.Invoke(item);
        return item;
    }

    if (listed)
    {
        group.MapGet("", async (HttpRequest request, ServiceDbContext db) =>
        {
            var items = await (list ?? ((q, _) => q))(load(db.Set<T>().AsNoTracking()), request).ToListAsync();
            items.ForEach(x => shape?.Invoke(x));
            return items;
        });
    }
    group.MapGet("{id:int}", async (int id, ServiceDbContext db) =>
        await Find(db, id) is { } item ? Results.Ok(item) : Results.NotFound());
    group.MapPost("", async (T sent, ServiceDbContext db) =>
    {
        sent.Id = 0;
        add?.Invoke(db, sent);
        db.Add(sent);
        await db.SaveChangesAsync();
        db.ChangeTracker.Clear();
        return Results.Ok(await Find(db, sent.Id));
    });
    group.MapPut("{id:int}", async (int id, T sent, ServiceDbContext db) =>
    {
        var stored = await load(db.Set<T>()).FirstOrDefaultAsync(x => x.Id == id);
        if (stored is null) return Results.NotFound();
        sent.Id = id;
        (update ?? ((db, stored, sent) => db.Entry(stored).CurrentValues.SetValues(sent)))(db, stored, sent);
        await db.SaveChangesAsync();
        db.ChangeTracker.Clear();
        return Results.Ok(await Find(db, id));
    });
    group.MapDelete("{id:int}", async (int id, ServiceDbContext db) =>
    {
        var stored = await db.Set<T>().FindAsync(id);
        if (stored is null) return Results.NotFound();
        db.Remove(stored);
        try
        {
            await db.SaveChangesAsync();
        }
        catch (DbUpdateException)
        {
            return Results.Conflict();
        }
        return Results.StatusCode(deletedCode);
    });
    return group;
}

static IQueryable<T> ActiveOnly<T>(IQueryable<T> query, HttpRequest request, System.Linq.Expressions.Expression<Func<T, bool>> isActive) =>
    bool.TryParse(request.Query["active"], out var active) && active ? query.Where(isActive) : query;

/// <summary>
/// The stored records with the ids of those sent, so that linking them adds no new ones.
/// </summary>
static List<T> Tracked<T>(ServiceDbContext db, IEnumerable<T> sent) where T : class, IBaseModel
{
    var ids = sent.Select(x => x.Id).ToList();
    return db.Set<T>().Where(x => ids.Contains(x.Id)).ToList();
}

/// <summary>
/// An order links its type, brand, engineer and status by id alone.
/// </summary>
static void ClearLinks(Order order)
{
    order.Devtype = null;
    order.Devbrand = null;
    order.Engineer = null;
    order.Status = null;
}

static IQueryable<Order> OrderGraph(IQueryable<Order> query) => query
    .Include(o => o.Customer).Include(o => o.Devtype).Include(o => o.Devbrand).Include(o => o.Devaccessories)
    .Include(o => o.Engineer).Include(o => o.Status).Include(o => o.OrderProducts).ThenInclude(p => p.Product);

/// <summary>
/// Dates count by day, both ends included; texts match anywhere, ignoring case. Newest first.
/// </summary>
static async Task<List<Order>> Filtered(ServiceDbContext db, FilterDto filter)
{
    static bool Has(string? value, string? part) =>
        string.IsNullOrEmpty(part) || (value ?? string.Empty).Contains(part, StringComparison.CurrentCultureIgnoreCase);

    var orders = await OrderGraph(db.Orders.AsNoTracking()).ToListAsync();
    return orders
        .Where(o => filter.DateStart is null || o.Date.Date >= filter.DateStart.Value.Date)
        .Where(o => filter.DateEnd is null || o.Date.Date <= filter.DateEnd.Value.Date)
        .Where(o => Has(o.Customer?.Name, filter.CustName) && Has(o.Customer?.Phone, filter.CustPhone) && Has(o.Customer?.Address, filter.CustAddress))
        .Where(o => filter.TypeId is null || o.DevtypeId == filter.TypeId)
        .Where(o => filter.BrandId is null || o.DevbrandId == filter.BrandId)
        .Where(o => Has(o.Devmodel, filter.Model) && Has(o.Devsnum, filter.Serial))
        .Where(o => filter.OnlyWarranties != true || o.IsWarranty == true)
        .Where(o => filter.OnlyRepeated != true || o.IsRepeated == true)
        .Where(o => filter.EngineerId is null || o.EngineerId == filter.EngineerId)
        .Where(o => filter.StatusIds.Count == 0 || (o.StatusId is { } statusId && filter.StatusIds.Contains(statusId)))
        .OrderByDescending(o => o.Date).ThenByDescending(o => o.Docnum)
        .ToList();
}
