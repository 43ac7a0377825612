/*
 * Holds order request parameters as strings, set once by the constructor.
 * PurchaseManager.PayByMode sends only userName, price, feedbackUrl and extra from it; gameID,
 * zoneID and productID come from the PayInfo instead.
 */
namespace CalneTia {
    // 向支付服务器请求交易订单的参数(支付宝/Google/爱贝), 由 PurchaseManager 随支付信息交给Java端
    public class RequestTransactionOrder
    {
        public string gameID;
        public string zoneID;
        public string productID;
        public string userName;
        public string price;
        public string feedbackUrl;
        public string extra;

        public RequestTransactionOrder(string gameID, string zoneID, string productID, string userName, string price, string feedbackUrl, string extra)
        {
            this.gameID = gameID;
            this.zoneID = zoneID;
            this.productID = productID;
            this.userName = userName;
            this.price = price;
            this.feedbackUrl = feedbackUrl;
            this.extra = extra;
        }
    }
}
