/*
 * Builds one instance of each library type with settings for a login on localhost and prints a
 * line after each. None of the objects is kept or used after it is built. The StepModel and
 * HttpModel share one URL and carry the same form data in two shapes. HttpBase is configured
 * through set_ calls rather than an object initializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Galtavex.WebTool.Example
{
    /// <summary>
    /// Sets up each part of the library once, as a caller would, for a login to a site on
    /// localhost. No address is requested.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            string strUrl = "http://localhost/login";
            // One key maps to several values, as for a form field sent more than once; the
            // HttpModel below writes the same data as tag=news&tag=sport.
            var dicPostItem = new Dictionary<string, List<string>> { { "tag", new List<string> { "news", "sport" } } };
            // The object is thrown away at once, so only the initializer assignments run.
            new StepModel
            {
                strCurName = "login",
                strUrl = strUrl,
                DicPostItem = dicPostItem,
                blSSL = false,
                iTimeOut = 30,
                ePostCode = Encoding.UTF8,
                HtHeads = new Hashtable { { "Referer", "http://localhost/" } },
                HtSuccessInfo = new Hashtable { { "ok", "welcome" } },
                HtLose = new Hashtable { { "lose", "wrong password" } },
                strDomain = "localhost"
            };
            Console.WriteLine("StepModel: login step for " + strUrl);

            // postEncoding matches the step's ePostCode, so both describe the same UTF-8 form.
            new HttpModel { strUrl = strUrl, strParam = "tag=news&tag=sport", postEncoding = Encoding.UTF8, iTimeOut = 30 };
            Console.WriteLine("HttpModel: request for " + strUrl);

            // The single capture group is lazy, so it stops at the first closing title tag.
            new RegexModel { strRegexCurName = "title", AlRegexList = new ArrayList { "<title>(.*?)</title>" }, strGetIndex = "1" };
            Console.WriteLine("RegexModel: title rule for " + strUrl);

            var http = new HttpBase();
            http.set_Domain("localhost");
            http.set_objCookieCollection(new CookieCollection());
            http.set_strLocation("http://localhost/home");
            // false here, while the test passes true for the same setter.
            http.set_blCookieLess(false);
            http.set_blCookieVersion1(true);
            http.set_curResponseEncode(Encoding.UTF8);
            Console.WriteLine("HttpBase: session for localhost");

            // Built with no settings; the RegexBase test expects construction alone to set its
            // error-log path.
            new RegexBase();
            new PublicHttpBase();
            new FileEx();
            new FileItem();
            Console.WriteLine("RegexBase, PublicHttpBase, FileEx, FileItem: created for localhost");
        }
    }
}
