using System;
using System.Collections.Generic;
using Drive.Client.Enums;

namespace Drive.Client.Models.EntityModels.Announcement
{
    /// <summary>
    /// The type of post the user chooses to write.
    /// </summary>
    public enum AnnounceType
    {
        Text,
        Image
    }

    /// <summary>
    /// A post of the feed, as the server sends it.
    /// </summary>
    public class Announce
    {
        public string Id { get; set; }

        public string AuthorName { get; set; }

        public DateTime Created { get; set; }

        public AnnounceBody AnnounceBody { get; set; }
    }

    public class AnnounceBody
    {
        public AnnounceBodyType Type { get; set; }

        public string Text { get; set; }

        public List<string> MediaUrls { get; set; } = new List<string>();
    }

    public class AnnounceComment
    {
        public string AuthorName { get; set; }

        public DateTime Created { get; set; }

        public string Comment { get; set; }
    }
}
