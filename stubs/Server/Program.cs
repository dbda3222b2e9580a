// Replaces the app's backend, which cannot be had: a small minimal API doing the work for real on
// small made-up data. Its state (accounts, tokens, media, posts, requests) lives in one JSON file whose
// path is the setting StatePath; registry data is read from data/*.json. Where a real backend would
// send a message (a password reset code), this prints it on its console.
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
Server.DriveServer.Build(args).Run();
