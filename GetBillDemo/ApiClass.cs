/// <summary>
/// Holds one endpoint's display name and path; Demo builds lists of these for its request tabs.
/// </summary>
public class ApiClass
    {
        public string name { get; set; }
        public string apiAddress { get; set; }
    }
