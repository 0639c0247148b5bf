/*
 * Declares the web service contract for reading and writing stored data items in a storage area.
 * Six Load methods fetch one typed item by area and name. QueryAreas lists area names. The other
 * Query methods list DataItem records for an area: all of them, one kind per named method, or the
 * kind passed to QueryType. Only models, orders and user environments have Save methods, so every
 * other kind can only be read through this contract.
 */
using Talnonex.AccuMark;
using Talnonex.AccuMark.Data.Cuts;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Data.Orders;
using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Data.UserEnvironments;
using System.Web.Services;

namespace Talnonex.Web
{
    public interface ITalnonexDataWS
    {
        #region Functions

        /// <summary>
        /// Returned objects travel as SOAP XML, so their types must be XML-serializable for the
        /// call to succeed.
        /// </summary>
        [WebMethod]
        Cut LoadCut(string storageAreaName, string cutName);

        [WebMethod]
        Marker LoadMarker(string storageAreaName, string markerName);

        [WebMethod]
        Model LoadModel(string storageAreaName, string modelName);

        [WebMethod]
        Order LoadOrder(string storageAreaName, string orderName);

        [WebMethod]
        Plot LoadPlot(string storageAreaName, string plotName);

        [WebMethod]
        UserEnvironment LoadUserEnvironment(string storageAreaName, string userEnvironmentName);

        /// <summary>
        /// Returns bare names, unlike the other queries, which return DataItem records.
        /// </summary>
        [WebMethod]
        string[] QueryAreas();

        [WebMethod]
        DataItem[] QueryAllDataItems(string storageAreaName);

        [WebMethod]
        DataItem[] QueryAnnotations(string storageAreaName);

        [WebMethod]
        DataItem[] QueryBlockBuffers(string storageAreaName);

        [WebMethod]
        DataItem[] QueryCuts(string storageAreaName);

        [WebMethod]
        DataItem[] QueryLayLimits(string storageAreaName);

        [WebMethod]
        DataItem[] QueryLayRules(string storageAreaName);

        [WebMethod]
        DataItem[] QueryMarkers(string storageAreaName);

        [WebMethod]
        DataItem[] QueryModels(string storageAreaName);

        [WebMethod]
        DataItem[] QueryNotchEnvironments(string storageAreaName);

        [WebMethod]
        DataItem[] QueryOrders(string storageAreaName);

        [WebMethod]
        DataItem[] QueryPieces(string storageAreaName);

        [WebMethod]
        DataItem[] QueryPlots(string storageAreaName);

        /// <summary>
        /// General form of the listing: the type argument picks the kind that each named Query
        /// method fixes by its name.
        /// </summary>
        [WebMethod]
        DataItem[] QueryType(AccuMarkDataType type, string storageAreaName);

        [WebMethod]
        DataItem[] QueryUserEnvironments(string storageAreaName);

        /// <summary>
        /// Returns nothing, so a failed save can reach the client only as an exception or SOAP
        /// fault.
        /// </summary>
        [WebMethod]
        void SaveModel(string storageAreaName, Model model);

        [WebMethod]
        void SaveOrder(string storageAreaName, Order order);

        [WebMethod]
        void SaveUserEnvironment(string storageAreaName, UserEnvironment environment);

        #endregion
    }
}
