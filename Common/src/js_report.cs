/*
 * Builds a repair report and posts it to an HTTP service. The caller fills a HeadInfo and a
 * BodyInfo, which carries lists of BeijianInfo and RenwuxiulineirongInformation lines, and passes
 * both to js_report.report. That method serializes them with Json.NET into one object and posts it
 * as UTF-8 JSON to the address in the reportURL app setting. The data classes hold only string
 * properties and two public list fields, with no validation or computation, so every scalar value
 * travels as text exactly as set.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// Keeps no fields; each report call builds, uses and disposes its own WebClient, so nothing
    /// carries over between calls on this object.
    /// </summary>
    public class js_report
    {
        /// <summary>
        /// Sends Head and Body, part and work lines included, as one JSON object in one POST to the
        /// reporting service that appSettings reportURL names, and returns the service's answer text.
        /// </summary>
        public string report(Common.HeadInfo Head, Common.BodyInfo Body)
        {
            // The using block disposes the client once UploadString returns or throws, so an
            // exception from the upload still releases it before reaching the caller.
            using (WebClient client = new WebClient())
            {
                // Set before the upload because UploadString turns the JSON string into bytes with
                // this encoding; WebClient's default encoding would not match the charset=utf-8
                // declared on the next line.
                client.Encoding = Encoding.UTF8;
                // Declares the body as JSON in UTF-8 so the service can parse it; it must agree
                // with the Encoding set above.
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                // UploadString without a method argument sends a POST. The anonymous object takes
                // its top-level keys Head and Body from the parameter names, so renaming the
                // parameters changes the JSON sent. Json.NET writes public properties and fields
                // under their declared names, skips the private backing fields, and writes unset
                // strings and lists as null; a Head with only wxcid set to "A" gives
                // {"wxcid":"A","wxcname":null,...}. A missing reportURL yields a null address,
                // which UploadString rejects with an exception.
                return client.UploadString(ConfigurationManager.AppSettings["reportURL"], JsonConvert.SerializeObject(new { Head, Body }));
            }
        }
    }

    /// <summary>
    /// Its property names serialize exactly as written, in lower case, unlike the Pascal-case names
    /// in BodyInfo, so JSON keys differ in style between the Head and Body sections.
    /// </summary>
    public class HeadInfo
    {
        private string _wxcid;
        public string wxcid
        {
            get { return _wxcid; }
            set { _wxcid = value; }
        }
        private string _wxcname;
        public string wxcname
        {
            get { return _wxcname; }
            set { _wxcname = value; }
        }

        private string _requestType;
        public string requestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }

        private string _requestUser;
        public string requestUser
        {
            get { return _requestUser; }
            set { _requestUser = value; }
        }

        private string _requestPassword;
        public string requestPassword
        {
            get { return _requestPassword; }
            set { _requestPassword = value; }
        }

    }

    /// <summary>
    /// Every property is a string, so dates, mileage and amounts are sent in whatever text form the
    /// caller assigns; nothing here parses, formats or range-checks them.
    /// </summary>
    public class BodyInfo
    {
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _plateNumber;
        public string PlateNumber
        {
            get { return _plateNumber; }
            set { _plateNumber = value; }
        }

        private string _engineNumber;
        public string EngineNumber
        {
            get { return _engineNumber; }
            set { _engineNumber = value; }
        }

        private string _chassisNumber;
        public string ChassisNumber
        {
            get { return _chassisNumber; }
            set { _chassisNumber = value; }
        }

        private string _customerCompanyName;
        public string CustomerCompanyName
        {
            get { return _customerCompanyName; }
            set { _customerCompanyName = value; }
        }

        private string _repairCategory;
        public string RepairCategory
        {
            get { return _repairCategory; }
            set { _repairCategory = value; }
        }

        /// <summary>
        /// Held as text like ExitDate; a caller assigning a date must format it itself, since the
        /// serializer writes the string unchanged.
        /// </summary>
        private string _entryDate;
        public string EntryDate
        {
            get { return _entryDate; }
            set { _entryDate = value; }
        }

        private string _entryMileage;
        public string EntryMileage
        {
            get { return _entryMileage; }
            set { _entryMileage = value; }
        }

        private string _exitDate;
        public string ExitDate
        {
            get { return _exitDate; }
            set { _exitDate = value; }
        }

        private string _exitMileage;
        public string ExitMileage
        {
            get { return _exitMileage; }
            set { _exitMileage = value; }
        }

        private string _contractNumber;
        public string ContractNumber
        {
            get { return _contractNumber; }
            set { _contractNumber = value; }
        }

        private string _certificateNumber;
        public string CertificateNumber
        {
            get { return _certificateNumber; }
            set { _certificateNumber = value; }
        }

        private string _workOrderNumber;
        public string WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set { _workOrderNumber = value; }
        }

        private string _inspectorName;
        public string InspectorName
        {
            get { return _inspectorName; }
            set { _inspectorName = value; }
        }

        private string _inspectorIdNumber;
        public string InspectorIdNumber
        {
            get { return _inspectorIdNumber; }
            set { _inspectorIdNumber = value; }
        }

        private string _handlerName;
        public string HandlerName
        {
            get { return _handlerName; }
            set { _handlerName = value; }
        }

        private string _handlerIdNumber;
        public string HandlerIdNumber
        {
            get { return _handlerIdNumber; }
            set { _handlerIdNumber = value; }
        }

        private string _auxiliaryPartsFee;
        public string AuxiliaryPartsFee
        {
            get { return _auxiliaryPartsFee; }
            set { _auxiliaryPartsFee = value; }
        }

        /// <summary>
        /// Totals such as this, TotalLaborFee and DiscountTotal are set independently; no code in
        /// these classes sums the beijian or renwuxiulineirong lines to derive or check them.
        /// </summary>
        private string _partsTotalAmount;
        public string PartsTotalAmount
        {
            get { return _partsTotalAmount; }
            set { _partsTotalAmount = value; }
        }

        private string _delivererIdNumber;
        public string DelivererIdNumber
        {
            get { return _delivererIdNumber; }
            set { _delivererIdNumber = value; }
        }

        private string _delivererPhone;
        public string DelivererPhone
        {
            get { return _delivererPhone; }
            set { _delivererPhone = value; }
        }

        private string _pickupIdNumber;
        public string PickupIdNumber
        {
            get { return _pickupIdNumber; }
            set { _pickupIdNumber = value; }
        }

        private string _delivererAddress;
        public string DelivererAddress
        {
            get { return _delivererAddress; }
            set { _delivererAddress = value; }
        }


        private string _materialNote;
        public string MaterialNote
        {
            get { return _materialNote; }
            set { _materialNote = value; }
        }

        private string _totalLaborHours;
        public string TotalLaborHours
        {
            get { return _totalLaborHours; }
            set { _totalLaborHours = value; }
        }

        private string _totalLaborFee;
        public string TotalLaborFee
        {
            get { return _totalLaborFee; }
            set { _totalLaborFee = value; }
        }

        private string _discountTotal;
        public string DiscountTotal
        {
            get { return _discountTotal; }
            set { _discountTotal = value; }
        }

        private string _inspectionTotal;
        public string InspectionTotal
        {
            get { return _inspectionTotal; }
            set { _inspectionTotal = value; }
        }

        private string _processingTotal;
        public string ProcessingTotal
        {
            get { return _processingTotal; }
            set { _processingTotal = value; }
        }

        private string _otherFeesTotal;
        public string OtherFeesTotal
        {
            get { return _otherFeesTotal; }
            set { _otherFeesTotal = value; }
        }

        private string _materialWarranty;
        public string MaterialWarranty
        {
            get { return _materialWarranty; }
            set { _materialWarranty = value; }
        }

        /// <summary>
        /// Public fields rather than properties, yet Json.NET still serializes them under these
        /// exact names. They are never created here, so a caller must assign a list before adding
        /// lines, and a list left null is sent as null rather than an empty array.
        /// </summary>
        public List<Common.BeijianInfo> beijian;
        public List<Common.RenwuxiulineirongInformation> renwuxiulineirong;
    }

    public class BeijianInfo
    {
        private string _partName;
        public string PartName
        {
            get { return _partName; }
            set { _partName = value; }
        }

        private string _productSpecification;
        public string ProductSpecification
        {
            get { return _productSpecification; }
            set { _productSpecification = value; }
        }

        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private string _quantity;
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        private string _unitPrice;
        public string UnitPrice
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        /// <summary>
        /// Stored as given; nothing checks it against Quantity and UnitPrice, so Quantity "2" with
        /// UnitPrice "15.5" may carry any Amount, not necessarily "31".
        /// </summary>
        private string _amount;
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private string _partNumber;
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _partRemark;
        public string PartRemark
        {
            get { return _partRemark; }
            set { _partRemark = value; }
        }
    }

    /// <summary>
    /// One repair-work line: the work item and its labour hours and labour fee.
    /// </summary>
    public class RenwuxiulineirongInformation
    {
        private string _workItemName;
        public string WorkItemName
        {
            get { return _workItemName; }
            set { _workItemName = value; }
        }

        /// <summary>
        /// Like LaborFee, a string, so the service receives a JSON string such as "1.5" in quotes
        /// rather than a number.
        /// </summary>
        private string _laborHours;
        public string LaborHours
        {
            get { return _laborHours; }
            set { _laborHours = value; }
        }

        private string _laborFee;
        public string LaborFee
        {
            get { return _laborFee; }
            set { _laborFee = value; }
        }
    }

}
