/// <summary>
/// One cross-promotion entry serialized to XML; Other holds "1" once the ad has been clicked.
/// </summary>
public class Ads
{
    public int GameID { get; set; }
    public string WImg { get; set; }
    public string Himg { get; set; }
    public string LnkURL { get; set; }
    public string Other { get; set; }
}
