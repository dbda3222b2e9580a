/*
 * JSON shapes of a vehicle search, sent to the server as the question and returned with the answer
 * filled in. One SearchRequest type serves every RequestKind, so fields that do not apply to a
 * request stay null or zero. Vehicles and their RegistrationRecord lists hold one kind of answer,
 * and PolandVehicle holds a single record.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Drive.Client.Models.EntityModels.Search
{
    public enum RequestKind
    {
        Resident,
        Poland,
        Cognitive
    }

    /// <summary>
    /// A search the user asked the server for, with its answer: a person's vehicles, a Polish vehicle, or a photo's plate.
    /// </summary>
    public class SearchRequest
    {
        public string Id { get; set; }

        /// <summary>
        /// Travels as the member name, for example "Poland", so renaming a RequestKind member
        /// breaks the exchange with the server.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public RequestKind Kind { get; set; }

        public DateTime Created { get; set; }

        public string Status { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        /// <summary>
        /// Nullable, as Date is, so an unset date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public string Number { get; set; }

        public string Vin { get; set; }

        public DateTime? Date { get; set; }

        public string VehicleNumber { get; set; }

        public string ImageUrl { get; set; }

        public int VehicleCount { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null when the answer has no vehicle list, unlike
        /// Vehicle.Records.
        /// </summary>
        public List<Vehicle> Vehicles { get; set; }

        public PolandVehicle PolandVehicle { get; set; }

        /// <summary>
        /// Missing parts become empty text and only the ends are trimmed: LastName "L", FirstName
        /// "F" and MiddleName null give "L F".
        /// </summary>
        public string FullName => $"{LastName} {FirstName} {MiddleName}".Trim();
    }

    public class Vehicle
    {
        public string Number { get; set; }

        public string Brand { get; set; }

        public string Model { get; set; }

        public int Year { get; set; }

        /// <summary>
        /// Starts empty, so a vehicle without history has no records rather than null.
        /// </summary>
        public List<RegistrationRecord> Records { get; set; } = new List<RegistrationRecord>();
    }

    public class RegistrationRecord
    {
        public DateTime Date { get; set; }

        public string Operation { get; set; }
    }

    public class PolandVehicle
    {
        public string Number { get; set; }

        public string Vin { get; set; }

        public DateTime Date { get; set; }

        public string Brand { get; set; }

        public string Model { get; set; }

        public int Year { get; set; }

        public string Fuel { get; set; }

        public string Engine { get; set; }

        public string Color { get; set; }
    }
}
