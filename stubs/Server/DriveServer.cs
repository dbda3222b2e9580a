/*
 * Serves an HTTP API for accounts, searches, posts and media from one State object, read from the
 * JSON file named by StatePath when Build runs, or started empty when that file is absent. Every
 * handler that changes data does its work inside Change, which holds the shared Gate lock and
 * rewrites the whole state file after the work returns, even when it returns an error. A sign-in
 * stores a random 48-hex-character token mapped to the user name. User then looks up the
 * Authorization bearer token there on each call. Resident and Poland searches match against data
 * files read once at build, and a stored request is marked Done when something was found and
 * NotFound otherwise. Passwords are kept as salted PBKDF2-SHA256 hashes of 10000 rounds.
 */
using System.Security.Cryptography;
using System.Text.Json;

namespace Server
{
    public class Account
    {
        public string UserName { get; set; }
        public string Salt { get; set; }
        public string PasswordHash { get; set; }
        public string AvatarUrl { get; set; }
        public string ResetCode { get; set; }
    }

    public class Media
    {
        public string Id { get; set; }
        public string ContentType { get; set; }
        public string Data { get; set; }
    }

    public record Record(DateTime Date, string Operation);
    public record Vehicle(string Number, string Brand, string Model, int Year, List<Record> Records);
    public record Resident(string LastName, string FirstName, string MiddleName, DateTime Birthday, List<Vehicle> Vehicles);
    public record PolandVehicle(string Number, string Vin, DateTime Date, string Brand, string Model, int Year, string Fuel, string Engine, string Color);

    /// <summary>
    /// A search request: Kind is Resident, Poland or Cognitive; Status is Done or NotFound.
    /// </summary>
    public class SearchRequest
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Kind { get; set; }
        public DateTime Created { get; set; }
        public string Status { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Number { get; set; }
        public string Vin { get; set; }
        public DateTime? Date { get; set; }
        public string VehicleNumber { get; set; }
        public string ImageUrl { get; set; }
        public int VehicleCount { get; set; }
        public List<Vehicle> Vehicles { get; set; }
        public PolandVehicle PolandVehicle { get; set; }
    }

    public record Comment(string AuthorName, DateTime Created, [property: System.Text.Json.Serialization.JsonPropertyName("comment")] string Text);
    public record AnnounceBody(string Type, string Text, List<string> MediaUrls);

    /// <summary>
    /// A post: Type is Text or Image; IsOwn is worked out for the user who asks.
    /// </summary>
    public class Post
    {
        public string Id { get; set; }
        public string AuthorName { get; set; }
        public DateTime Created { get; set; }
        public bool IsOwn { get; set; }
        public AnnounceBody AnnounceBody { get; set; }
        public List<Comment> Comments { get; set; } = new();
    }

    public class State
    {
        public string MinimalAppVersion { get; set; } = "1.0.0";
        public List<Account> Accounts { get; set; } = new();
        public Dictionary<string, string> Tokens { get; set; } = new();
        public List<Media> Media { get; set; } = new();
        public List<SearchRequest> Requests { get; set; } = new();
        public List<Post> Posts { get; set; } = new();
    }

    public record Credentials(string UserName, string Password);
    public record CodeCheck(string UserName, string Code, string Password);
    public record PasswordChange(string CurrentPassword, string NewPassword);

    public static class DriveServer
    {
        private static readonly object Gate = new();

        /// <summary>
        /// Builds the server; StatePath (default state.json) names its state file.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            string statePath = app.Configuration["StatePath"] ?? "state.json";
            var state = File.Exists(statePath) ? JsonSerializer.Deserialize<State>(File.ReadAllText(statePath), new JsonSerializerOptions { PropertyNameCaseInsensitive = true }) : new State();

            IResult Change(Func<IResult> change)
            {
                lock (Gate)
                {
                    var result = change();
                    File.WriteAllText(statePath, JsonSerializer.Serialize(state, new JsonSerializerOptions { WriteIndented = true }));
                    return result;
                }
            }

            Account User(HttpContext context)
            {
                string token = context.Request.Headers.Authorization.ToString().Replace("Bearer ", string.Empty);
                lock (Gate)
                {
                    return state.Tokens.TryGetValue(token, out string name) ? state.Accounts.FirstOrDefault(account => account.UserName == name) : null;
                }
            }

            Account Find(string userName) => state.Accounts.FirstOrDefault(account => string.Equals(account.UserName, userName, StringComparison.OrdinalIgnoreCase));

            IResult SignIn(Account account)
            {
                string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
                state.Tokens[token] = account.UserName;
                return Results.Ok(new { token });
            }

            string MediaUrl(HttpContext context, Media media) => $"{context.Request.Scheme}://{context.Request.Host}/api/media/{media.Id}";

            app.MapGet("/api/version", () => Results.Ok(new { minimalVersion = state.MinimalAppVersion }));

            app.MapPost("/api/account/register", (Credentials credentials) => Change(() =>
            {
                if (string.IsNullOrWhiteSpace(credentials.UserName) || string.IsNullOrEmpty(credentials.Password))
                {
                    return Error("A name and a password are needed");
                }
                if (Find(credentials.UserName) != null)
                {
                    return Error("This name is taken", StatusCodes.Status409Conflict);
                }
                var account = new Account { UserName = credentials.UserName.Trim() };
                SetPassword(account, credentials.Password);
                state.Accounts.Add(account);
                return SignIn(account);
            }));

            app.MapPost("/api/account/signin", (Credentials credentials) => Change(() =>
            {
                var account = Find(credentials.UserName);
                return account != null && IsPassword(account, credentials.Password) ? SignIn(account) : Error("Wrong name or password", StatusCodes.Status401Unauthorized);
            }));

            app.MapPost("/api/account/forgot", (Credentials credentials) => Change(() =>
            {
                var account = Find(credentials.UserName);
                if (account == null)
                {
                    return Error("No account has this name", StatusCodes.Status404NotFound);
                }
                account.ResetCode = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
                Console.WriteLine($"Password reset code for {account.UserName}: {account.ResetCode}");
                return Results.Ok();
            }));

            app.MapPost("/api/account/checkcode", (CodeCheck check) =>
                Find(check.UserName) is Account account && account.ResetCode != null && account.ResetCode == check.Code ? Results.Ok() : Error("Wrong code"));

            app.MapPost("/api/account/reset", (CodeCheck check) => Change(() =>
            {
                var account = Find(check.UserName);
                if (account?.ResetCode == null || account.ResetCode != check.Code || string.IsNullOrEmpty(check.Password))
                {
                    return Error("Wrong code");
                }
                account.ResetCode = null;
                SetPassword(account, check.Password);
                return Results.Ok();
            }));

            app.MapPost("/api/account/password", (PasswordChange change, HttpContext context) => Change(() =>
            {
                var account = User(context);
                if (account == null)
                {
                    return Results.Unauthorized();
                }
                if (!IsPassword(account, change.CurrentPassword))
                {
                    return Error("Wrong password");
                }
                if (!string.IsNullOrEmpty(change.NewPassword))
                {
                    SetPassword(account, change.NewPassword);
                }
                return Results.Ok();
            }));

            app.MapGet("/api/account/profile", (HttpContext context) =>
                User(context) is Account account ? Results.Ok(new { userName = account.UserName, avatarUrl = account.AvatarUrl }) : Results.Unauthorized());

            app.MapPost("/api/account/avatar", async (HttpContext context) =>
            {
                var account = User(context);
                if (account == null)
                {
                    return Results.Unauthorized();
                }
                var media = await ReadMediaAsync(context);
                return Change(() =>
                {
                    state.Media.Add(media);
                    account.AvatarUrl = MediaUrl(context, media);
                    return Results.Ok(new { userName = account.UserName, avatarUrl = account.AvatarUrl });
                });
            });

            var web = new JsonSerializerOptions(JsonSerializerDefaults.Web);
            var residents = JsonSerializer.Deserialize<List<Resident>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "residents.json")), web);
            var polandVehicles = JsonSerializer.Deserialize<List<PolandVehicle>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "poland.json")), web);

            IResult Store(HttpContext context, SearchRequest request) => User(context) is Account account ? Change(() =>
            {
                request.Id = Guid.NewGuid().ToString("N");
                request.UserName = account.UserName;
                request.Created = DateTime.Now;
                request.Status = request.VehicleCount > 0 || request.PolandVehicle != null ? "Done" : "NotFound";
                state.Requests.Add(request);
                return Results.Ok(request);
            }) : Results.Unauthorized();

            bool Same(string left, string right) => string.Equals(left?.Trim(), right?.Trim(), StringComparison.OrdinalIgnoreCase);

            app.MapPost("/api/requests/person", (SearchRequest request, HttpContext context) =>
            {
                request.Kind = "Resident";
                request.Vehicles = residents.Where(person => Same(person.LastName, request.LastName) && Same(person.FirstName, request.FirstName)
                    && (string.IsNullOrWhiteSpace(request.MiddleName) || Same(person.MiddleName, request.MiddleName))
                    && (request.DateOfBirth == null || person.Birthday == request.DateOfBirth.Value.Date)).SelectMany(person => person.Vehicles).ToList();
                request.VehicleCount = request.Vehicles.Count;
                return Store(context, request);
            });

            app.MapPost("/api/requests/poland", (SearchRequest request, HttpContext context) =>
            {
                request.Kind = "Poland";
                request.PolandVehicle = polandVehicles.FirstOrDefault(vehicle => Same(vehicle.Number.Replace(" ", ""), request.Number?.Replace(" ", ""))
                    && Same(vehicle.Vin, request.Vin) && vehicle.Date == request.Date?.Date);
                return Store(context, request);
            });

            app.MapGet("/api/requests", (HttpContext context) => User(context) is Account account
                ? Results.Ok(state.Requests.Where(request => request.UserName == account.UserName).OrderByDescending(request => request.Created))
                : Results.Unauthorized());

            app.MapGet("/api/requests/{id}", (string id, HttpContext context) =>
                state.Requests.FirstOrDefault(request => request.Id == id && request.UserName == User(context)?.UserName) is SearchRequest request ? Results.Ok(request) : Results.NotFound());

            app.MapGet("/api/posts", (HttpContext context) =>
            {
                string userName = User(context)?.UserName;
                return state.Posts.OrderByDescending(post => post.Created).Select(post =>
                    new Post { Id = post.Id, AuthorName = post.AuthorName, Created = post.Created, IsOwn = post.AuthorName == userName, AnnounceBody = post.AnnounceBody }).ToList();
            });

            app.MapGet("/api/posts/{id}/comments", (string id) =>
                state.Posts.FirstOrDefault(post => post.Id == id) is Post post ? Results.Ok(post.Comments.OrderBy(comment => comment.Created)) : Results.NotFound());

            app.MapPost("/api/media", async (HttpContext context) =>
            {
                if (User(context) == null)
                {
                    return Results.Unauthorized();
                }
                var media = await ReadMediaAsync(context);
                return Change(() =>
                {
                    state.Media.Add(media);
                    return Results.Ok(new { id = media.Id, url = MediaUrl(context, media) });
                });
            });

            app.MapPost("/api/posts", (AnnounceBody body, HttpContext context) => User(context) is Account account ? Change(() =>
            {
                var mediaUrls = body.MediaUrls ?? new List<string>();
                if (string.IsNullOrWhiteSpace(body.Text) || body.Type != "Text" && body.Type != "Image" || body.Type == "Image" && mediaUrls.Count == 0)
                {
                    return Error("A post needs a text, and an image post an image");
                }
                var post = new Post { Id = Guid.NewGuid().ToString("N"), AuthorName = account.UserName, Created = DateTime.Now, IsOwn = true, AnnounceBody = body with { MediaUrls = mediaUrls } };
                state.Posts.Add(post);
                return Results.Ok(post);
            }) : Results.Unauthorized());

            app.MapDelete("/api/posts/{id}", (string id, HttpContext context) => Change(() =>
            {
                var post = state.Posts.FirstOrDefault(candidate => candidate.Id == id);
                if (post == null)
                {
                    return Results.NotFound();
                }
                if (post.AuthorName != User(context)?.UserName)
                {
                    return Error("Only its author can remove a post", StatusCodes.Status403Forbidden);
                }
                state.Posts.Remove(post);
                return Results.Ok();
            }));

            app.MapGet("/api/rates", () => Results.Text(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "rates.json")), "application/json"));

            app.MapGet("/api/media/{id}", (string id) =>
                state.Media.FirstOrDefault(media => media.Id == id) is Media media ? Results.Bytes(Convert.FromBase64String(media.Data), media.ContentType) : Results.NotFound());

            return app;
        }

        private static IResult Error(string message, int status = StatusCodes.Status400BadRequest) => Results.Json(new { message }, statusCode: status);

        private static async Task<Media> ReadMediaAsync(HttpContext context)
        {
            using var body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            return new Media { Id = Guid.NewGuid().ToString("N"), ContentType = context.Request.ContentType ?? "application/octet-stream", Data = Convert.ToBase64String(body.ToArray()) };
        }

        private static void SetPassword(Account account, string password)
        {
            account.Salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            account.PasswordHash = Hash(password, account.Salt);
        }

        private static bool IsPassword(Account account, string password) => password != null && Hash(password, account.Salt) == account.PasswordHash;

        private static string Hash(string password, string salt) =>
            Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(salt), 10000, HashAlgorithmName.SHA256, 32));
    }
}
