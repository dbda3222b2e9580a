/*
 * Data shapes for the post feed, read from and written to the server as JSON by Newtonsoft.Json.
 * An Announce carries its author, time, ownership flag and an AnnounceBody, and the same
 * AnnounceBody is what a new post sends. Comments arrive as lists of AnnounceComment.
 */
using System;
using System.Collections.Generic;
using Drive.Client.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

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

        public bool IsOwn { get; set; }

        public AnnounceBody AnnounceBody { get; set; }
    }

    public class AnnounceBody
    {
        /// <summary>
        /// Written and read as the enum member's name, not its number, so both sides must agree on
        /// the names.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AnnounceBodyType Type { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Starts empty, so a post whose JSON leaves out the media list has no URLs rather than
        /// null.
        /// </summary>
        public List<string> MediaUrls { get; set; } = new List<string>();
    }

    public class AttachedPostMedia
    {
        public string FilePath { get; set; }

        /// <summary>
        /// Only the last segment of the path, so "/photos/car.jpg" gives "car.jpg". It is
        /// recomputed on each read.
        /// </summary>
        public string FileName => System.IO.Path.GetFileName(FilePath);
    }

    public class AnnounceComment
    {
        public string AuthorName { get; set; }

        public DateTime Created { get; set; }

        public string Comment { get; set; }
    }
}
