namespace ZenviRo.Droid.Fragments
{
    /// <summary>
    /// One customer pin of a map fragment: where it is, the texts of its balloon, and the visit or
    /// activity it belongs to, which the customer screen opens with.
    /// </summary>
    public class MapMarkerObject
    {
        /// <summary>
        /// The number drawn on the pin; null draws it without a number.
        /// </summary>
        public int? Number { get; set; }

        public long? IdCustomer { get; set; }

        public long? IdVisitList { get; set; }

        public long? IdVisitListDetail { get; set; }

        public long? IdVisitType { get; set; }

        public long? IdActivity { get; set; }

        public long? IdActivityDate { get; set; }

        /// <summary>
        /// The customer is on the plan of the day; the pin's shape shows it in a visit list.
        /// </summary>
        public bool FlPlanned { get; set; }

        public double Latitude { get; set; }

        public double Longtitude { get; set; }

        public string Title { get; set; }

        public string Snippet { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A colour resource that replaces the colour the pin would get from the customer's state.
        /// </summary>
        public int? ColorResourceId { get; set; }
    }
}
