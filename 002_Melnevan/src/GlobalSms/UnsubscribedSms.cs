using System.CodeDom.Compiler;
using System.ServiceModel;
namespace GlobalSms
{
    [System.Diagnostics.DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [MessageContract(WrapperName = "getUnsubscribedSMS", WrapperNamespace = "apiItnewsletter", IsWrapped = true)]
    public class getUnsubscribedSMSRequest
    {
        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 0)]
        public string un;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 1)]
        public string pw;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 2)]
        public int accid;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 3)]
        public string sysPW;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 4)]
        public string FromDate;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 5)]
        public string ToDate;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 6)]
        public string t;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 7)]
        public string exErr;

        public getUnsubscribedSMSRequest()
        {
        }

        public getUnsubscribedSMSRequest(string un, string pw, int accid, string sysPW, string FromDate, string ToDate, string t, string exErr)
        {
            this.un = un;
            this.pw = pw;
            this.accid = accid;
            this.sysPW = sysPW;
            this.FromDate = FromDate;
            this.ToDate = ToDate;
            this.t = t;
            this.exErr = exErr;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [MessageContract(WrapperName = "getUnsubscribedSMSResponse", WrapperNamespace = "apiItnewsletter", IsWrapped = true)]
    public class getUnsubscribedSMSResponse
    {
        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 0)]
        public getUnsubscribedSMSResponseGetUnsubscribedSMSResult getUnsubscribedSMSResult;

        [MessageBodyMember(Namespace = "apiItnewsletter", Order = 1)]
        public string exErr;

        public getUnsubscribedSMSResponse()
        {
        }

        public getUnsubscribedSMSResponse(getUnsubscribedSMSResponseGetUnsubscribedSMSResult getUnsubscribedSMSResult, string exErr)
        {
            this.getUnsubscribedSMSResult = getUnsubscribedSMSResult;
            this.exErr = exErr;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    public class getUnsubscribedSMSResponseGetUnsubscribedSMSResult
    {
    }
}
