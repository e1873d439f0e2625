/*
 * StepModel, HttpModel and RegexModel are write-only property bags. Each public setter copies its
 * value into a private backing field, and none of them declares a getter, so values can be
 * assigned through these classes but not read back through them. HttpBase and RegexBase are
 * partial classes. Here their static constructors each compute an error-log path in the
 * application base directory once, before the type is first used. HttpBase also has set_ methods
 * that store domain, cookie, location and response-encoding values in private fields. No call
 * order is enforced, and the last value set wins.
 */
using System.Text;
using System.Web;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using QianFang.Common;  

namespace Galtavex.WebTool
{
    /// <summary>
    /// Setting DicPostItem, DicPostPicItem or any Hashtable property stores the reference itself,
    /// so later changes to the caller's collection are visible through this instance.
    /// </summary>
    public sealed class StepModel
    {
        private string strCurName_p;
        public string strCurName
        {
            set { strCurName_p = value; }
        }
        private string strUrl_p;
        public string strUrl
        {
            set { strUrl_p = value; }
        }
        private IDictionary<string, List<string>> DicPostItem_p;
        public IDictionary<string, List<string>> DicPostItem
        {
            set { DicPostItem_p = value; }
        }
        private IDictionary<string, List<string>> DicPostPicItem_p;
        public IDictionary<string, List<string>> DicPostPicItem
        {
            set { DicPostPicItem_p = value; }
        }
        private bool blSSL_p;
        public bool blSSL
        {
            set { blSSL_p = value; }
        }
        /// <summary>
        /// No range check is made, so zero or negative timeouts are stored unchanged.
        /// </summary>
        private int iTimeOut_p;
        public int iTimeOut
        {
            set { iTimeOut_p = value; }
        }
        /// <summary>
        /// A null encoding is accepted and kept as null.
        /// </summary>
        private Encoding ePostCode_p;
        public Encoding ePostCode
        {
            set { ePostCode_p = value; }
        }
        private Hashtable HtHeads_p;
        public Hashtable HtHeads
        {
            set { HtHeads_p = value; }
        }
        private Hashtable HtSuccessInfo_p;
        public Hashtable HtSuccessInfo
        {
            set { HtSuccessInfo_p = value; }
        }
        private Hashtable HtLose_p;
        public Hashtable HtLose
        {
            set { HtLose_p = value; }
        }
        private bool blPostEncode_p;
        public bool blPostEncode
        {
            set { blPostEncode_p = value; }
        }
        private string strEnCode_p;
        public string strEnCode
        {
            set { strEnCode_p = value; }
        }
        private string strDomain_p;
        public string strDomain
        {
            set { strDomain_p = value; }
        }
    }
}
/// <summary>
/// Declared outside Galtavex.WebTool, so the class sits in the global namespace and any code can
/// name it without a using directive.
/// </summary>
public sealed class HttpModel
{
    private string strUrl_p;
    public string strUrl
    {
        set { strUrl_p = value; }
    }

    private string strParam_p;
    public string strParam
    {
        set { strParam_p = value; }
    }

    /// <summary>
    /// The Hashtable is untyped, so keys and values of any type can be placed in it.
    /// </summary>
    private Hashtable htb_p;
    public Hashtable htb
    {
        set { htb_p = value; }
    }

    private Encoding postEncoding_p;
    public Encoding postEncoding
    {
        set { postEncoding_p = value; }
    }

    private bool blSSL_p;
    public bool blSSL
    {
        set { blSSL_p = value; }
    }

    private bool blIsRedirect_p;
    public bool blIsRedirect
    {
        set { blIsRedirect_p = value; }
    }

    private int iTimeOut_p;
    public int iTimeOut
    {
        set { iTimeOut_p = value; }
    }
}

namespace Galtavex.WebTool
{
    public sealed partial class HttpBase : ConfigBase
    {
        private string[] strCookiePath_p;
        private string strCookieFileName_p;
        private string strDomain_p;
        /// <summary>
        /// Typed as object, so set_objCookieCollection accepts any value, including null, without
        /// checking that it is a cookie collection.
        /// </summary>
        private object ck_p;
        private string Location_p;
        private bool CookieLess_p;
        private bool CookieVersion1_p;
        /// <summary>
        /// Static, so every HttpBase instance shares one log path.
        /// </summary>
        private static string strErrPath;
        /// <summary>
        /// The runtime runs this constructor once, before the first access to any HttpBase member,
        /// so strErrPath is already set when instance code reads it.
        /// </summary>
        static HttpBase()
        {
            InitErrPath();
        }

        /// <summary>
        /// One-time setup of HttpBase: the error log is HttpErr.log in the application's base
        /// directory.
        /// </summary>
        private static void InitErrPath()
        {
            strErrPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "HttpErr.log");
        }

        private Encoding curResponseEncode_p;
        /// <summary>
        /// Plain setter methods stand in for properties. Each one overwrites its field with no
        /// validation or normalising.
        /// </summary>
        public void set_Domain(string domain)
        {
            strDomain_p = domain;
        }

        public void set_objCookieCollection(object cookieCollection)
        {
            ck_p = cookieCollection;
        }

        public void set_strLocation(string location)
        {
            Location_p = location;
        }

        public void set_blCookieLess(bool cookieLess)
        {
            CookieLess_p = cookieLess;
        }

        public void set_blCookieVersion1(bool cookieVersion1)
        {
            CookieVersion1_p = cookieVersion1;
        }

        public void set_curResponseEncode(Encoding encoding)
        {
            curResponseEncode_p = encoding;
        }
    }

    public sealed class RegexModel
    {
        private string strRegexCurName_p;
        public string strRegexCurName
        {
            set { strRegexCurName_p = value; }
        }
        private bool blRegexGroup_p;
        public bool blRegexGroup
        {
            set { blRegexGroup_p = value; }
        }
        private string strSignRegexInfo_p;
        public string strSignRegexInfo
        {
            set { strSignRegexInfo_p = value; }
        }
        /// <summary>
        /// An untyped ArrayList, so elements of any type can be added without a compile-time check.
        /// </summary>
        private ArrayList AlRegexList_p;
        public ArrayList AlRegexList
        {
            set { AlRegexList_p = value; }
        }
        private bool blLoop_p;
        public bool blLoop
        {
            set { blLoop_p = value; }
        }
        private bool blFlag_p;
        public bool blFlag
        {
            set { blFlag_p = value; }
        }
        private string strFlagName_p;
        public string strFlagName
        {
            set { strFlagName_p = value; }
        }
        private bool blKey_p;
        public bool blKey
        {
            set { blKey_p = value; }
        }
        private string strGetIndex_p;
        public string strGetIndex
        {
            set { strGetIndex_p = value; }
        }
        private string strTagContent_p;
        public string strTagContent
        {
            set { strTagContent_p = value; }
        }
    }

    public sealed partial class RegexBase : ConfigBase
    {
        /// <summary>
        /// Kept apart from HttpBase's path, so regex errors go to RegexErr.log while HTTP errors go
        /// to HttpErr.log in the same directory.
        /// </summary>
        private static string strErrRegexPath;
        static RegexBase()
        {
            InitErrRegexPath();
        }

        /// <summary>
        /// One-time setup of RegexBase: the error log is RegexErr.log in the application's base
        /// directory.
        /// </summary>
        private static void InitErrRegexPath()
        {
            strErrRegexPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RegexErr.log");
        }
    }

    /// <summary>
    /// Sealed, not partial and empty here, so it adds no members beyond those it inherits from
    /// ConfigBase.
    /// </summary>
    public sealed class PublicHttpBase : ConfigBase
    {
    }
}
