/*
 * Contract with two operations: a GET under Sintegra/{value} that returns a string, and an
 * operation that exchanges a CompositeType.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SolreZo
{
    [ServiceContract]
    public interface IService1
    {
        /// <summary>
        /// Wrapped body style places the returned string inside a response wrapper element instead
        /// of sending it bare.
        /// </summary>
        [OperationContract]
        [System.ServiceModel.Web.WebInvoke(Method = "GET",
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped,
            UriTemplate = "Sintegra/{value}")]
        string GetData(string value);

        /// <summary>
        /// With no WebGet or WebInvoke attribute, a web endpoint exposes this operation as a POST
        /// whose URI is the operation name.
        /// </summary>
        [OperationContract]
        CompositeType GetDataUsingDataContract(CompositeType composite);
    }


    /// <summary>
    /// Only the two DataMember properties are serialized.
    /// </summary>
    [DataContract]
    public class CompositeType
    {
        [DataMember]
        public bool BoolValue { get; set; }

        [DataMember]
        public string StringValue { get; set; }
    }
}
