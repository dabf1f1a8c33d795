using Microsoft.EntityFrameworkCore;
using WebApplication1;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
// HomeController and RecetaController take a RecetaRecetum in their constructors.
builder.Services.AddTransient<RecetaRecetum>();
// Nothing opens a connection at start, so the program starts without SQL Server.
builder.Services.AddDbContext<norsalix_recetaContext>(options =>
    options.UseSqlServer(builder.Configuration.GetConnectionString("DefaultConnection")));

var app = builder.Build();

app.UseExceptionHandler("/Home/Error");
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Home}/{action=Index}/{id?}");

app.Run();
