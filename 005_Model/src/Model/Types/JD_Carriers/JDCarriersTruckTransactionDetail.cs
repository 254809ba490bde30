/*
 * Plain data classes that model a truck transaction message and carry no behavior of their own.
 * BeldaraSpecificationForTruckTransactionDetails wraps one TruckTransactionDetail. That detail
 * holds a Header, a list of EventDetail entries each wrapping one TransportationDetail, and a
 * Trailer. Every field except Trailer.recordCount is a string, so dates, times and codes are kept
 * exactly as they were set and are never parsed here.
 */
using System;
using System.Collections.Generic;

namespace Model.Types.JD_Carriers
{
    public class EventDetail
    {
        public Model.Types.JD_Carriers.TransportationDetail transportationDetail { get; set; }
    }

    public class Header
    {
        public string vpc { get; set; }
        public string railhead { get; set; }
        public string messageType { get; set; }
        public string partner { get; set; }
        public string carrier { get; set; }
        public string ediControlNo { get; set; }
        public string timestamp { get; set; }
    }

    public class Trailer
    {
        /// <summary>
        /// The classes never compare this count with eventDetail.Count, so a mismatch goes
        /// unnoticed here.
        /// </summary>
        public System.Int32 recordCount { get; set; }
    }

    public class TransportationDetail
    {
        public string plannedShipDate { get; set; }
        public string plannedShipTime { get; set; }
        public string salesOrder { get; set; }
        public string loadNo { get; set; }
        public string jdQuote { get; set; }
        public string destinationCode { get; set; }
        public string destinationCity { get; set; }
        public string destinationState { get; set; }
        public string destinationName { get; set; }
        public string material { get; set; }
        public string materialDescription { get; set; }
        public string serialNumber { get; set; }
        public string vehicleName { get; set; }
        public string vehicleType { get; set; }
        public string accessory { get; set; }
        public string specialinstructions { get; set; }
    }

    public class TruckTransactionDetail
    {
        public Model.Types.JD_Carriers.Header header { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned or filled by whatever builds the
        /// object.
        /// </summary>
        public List<Model.Types.JD_Carriers.EventDetail> eventDetail { get; set; }
        public Model.Types.JD_Carriers.Trailer trailer { get; set; }
    }

    public class BeldaraSpecificationForTruckTransactionDetails
    {
        public Model.Types.JD_Carriers.TruckTransactionDetail trucktransactiondetail { get; set; }
    }
}
