/*
 * Catalog product stored through CokerDbContext.Products; the search matches its title,
 * description and tags and ranks by Popular, highest first.
 */
namespace IxdaBex.Zalsatia.Core;

public class Product
{
    public int Id { get; set; }
    public string ItemNo { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public int Price { get; set; }
    /// <summary>Comma separated.</summary>
    public string Tags { get; set; }
    public int Popular { get; set; }
    public DateTime CreationTime { get; set; }
}
