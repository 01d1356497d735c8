/*
 * Row shapes for the order and article grids. OrderHeader and Article derive from these classes,
 * and both GetAllList endpoints project each entity onto them, so only these columns reach the
 * grid JSON, under the property names as written.
 */
namespace IxdaBex.Coker.Application.Shared.Dto.Order
{
    public class OrderHeaderGetAllListDto
    {
        public int Id { get; set; }
        public string MemberId { get; set; }
        public DateTime CreationTime { get; set; }
        public string Orderer { get; set; }
        public string RecipientAddress { get; set; }
        public string Shipping { get; set; }
        public string Payment { get; set; }
        public string State { get; set; }
        public int Total { get; set; }
    }
}

namespace IxdaBex.Coker.Application.Shared.Dto.Article
{
    public class ArticleDataGetDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public int SerNO { get; set; }
        public int Popular { get; set; }
        public bool PopularVisible { get; set; }
    }
}
