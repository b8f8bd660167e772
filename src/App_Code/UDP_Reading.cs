namespace ZENVOVIK.App_Code
{
    /// <summary>
    /// One monitor's reading as Receive finds it in a UDP datagram, for example
    /// {"id":"1","rIN":"120","rST":"0"}: the unit number, the reading and the status bits, all
    /// as text.
    /// </summary>
    public class UDP_Reading
    {
        public string id { get; set; }
        public string rIN { get; set; }
        public string rST { get; set; }
    }
}
