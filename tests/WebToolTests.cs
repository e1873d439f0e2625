/*
 * Checks with xUnit that each setter of StepModel, HttpModel, RegexModel and HttpBase stores what
 * it is given, by reading the matching private field back through reflection. Each public member
 * is paired with a field of the same name plus _p, except the HttpBase cookie setter, whose field
 * is ck_p, and set_strLocation, whose field is Location_p. Renaming either side of a pair breaks
 * the test. The two Base tests also expect an error-log path under the application base directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using Xunit;

namespace Galtavex.WebTool.Tests
{
    /// <summary>
    /// The library's properties are write-only, so each test sets values through the public
    /// members, as a caller would, and reads them back from the private fields.
    /// </summary>
    public class WebToolTests
    {
        /// <summary>
        /// Only non-public fields are searched on the runtime type, so a private field declared on
        /// a base class is not found. A missing name makes GetField return null, and GetValue then
        /// throws NullReferenceException. A renamed field therefore fails with that exception
        /// rather than an assertion message.
        /// </summary>
        private static object GetField(object objTarget, string strName)
        {
            return objTarget.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(objTarget);
        }

        [Fact]
        public void StepModel_KeepsEverySetting()
        {
            // Two values under one key check that the list contents come through, not just the
            // dictionary reference.
            var dicPost = new Dictionary<string, List<string>> { { "tag", new List<string> { "a", "b" } } };
            var dicPic = new Dictionary<string, List<string>> { { "pic", new List<string> { "1.png" } } };
            var htHeads = new Hashtable { { "Referer", "http://localhost/" } };
            var htSuccess = new Hashtable { { "ok", "welcome" } };
            var htLose = new Hashtable { { "lose", "wrong password" } };
            var step = new StepModel
            {
                strCurName = "login",
                strUrl = "http://localhost/login",
                DicPostItem = dicPost,
                DicPostPicItem = dicPic,
                blSSL = true,
                iTimeOut = 30,
                ePostCode = Encoding.UTF8,
                HtHeads = htHeads,
                HtSuccessInfo = htSuccess,
                HtLose = htLose,
                blPostEncode = true,
                strEnCode = "utf-8",
                strDomain = "localhost"
            };

            Assert.Equal("login", GetField(step, "strCurName_p"));
            Assert.Equal("http://localhost/login", GetField(step, "strUrl_p"));
            // DicPostItem is compared by content through a cast and indexer, so this passes
            // whether or not the setter copies the dictionary. DicPostPicItem is checked by
            // reference instead.
            Assert.Equal(new[] { "a", "b" }, ((IDictionary<string, List<string>>)GetField(step, "DicPostItem_p"))["tag"]);
            Assert.Same(dicPic, GetField(step, "DicPostPicItem_p"));
            // Both sides are compared as object, so the field must hold a boxed bool. Likewise the
            // next check passes only if iTimeOut_p holds an int, not a long.
            Assert.Equal(true, GetField(step, "blSSL_p"));
            Assert.Equal(30, GetField(step, "iTimeOut_p"));
            // Assert.Same checks identity, so the setter must keep the very instance it was given.
            Assert.Same(Encoding.UTF8, GetField(step, "ePostCode_p"));
            Assert.Same(htHeads, GetField(step, "HtHeads_p"));
            Assert.Same(htSuccess, GetField(step, "HtSuccessInfo_p"));
            Assert.Same(htLose, GetField(step, "HtLose_p"));
            Assert.Equal(true, GetField(step, "blPostEncode_p"));
            Assert.Equal("utf-8", GetField(step, "strEnCode_p"));
            Assert.Equal("localhost", GetField(step, "strDomain_p"));
        }

        [Fact]
        public void HttpModel_KeepsEverySetting()
        {
            var htb = new Hashtable { { "Accept", "text/html" } };
            var model = new HttpModel
            {
                strUrl = "http://localhost/login",
                strParam = "user=a&pass=b",
                htb = htb,
                postEncoding = Encoding.UTF8,
                blSSL = true,
                blIsRedirect = true,
                iTimeOut = 30
            };

            Assert.Equal("http://localhost/login", GetField(model, "strUrl_p"));
            Assert.Equal("user=a&pass=b", GetField(model, "strParam_p"));
            // The header table must be stored by reference, not copied.
            Assert.Same(htb, GetField(model, "htb_p"));
            Assert.Same(Encoding.UTF8, GetField(model, "postEncoding_p"));
            Assert.Equal(true, GetField(model, "blSSL_p"));
            Assert.Equal(true, GetField(model, "blIsRedirect_p"));
            Assert.Equal(30, GetField(model, "iTimeOut_p"));
        }

        [Fact]
        public void RegexModel_KeepsEverySetting()
        {
            // The list holds one pattern and is checked by identity below.
            var alRegex = new ArrayList { "<title>(.*?)</title>" };
            var rule = new RegexModel
            {
                strRegexCurName = "title",
                blRegexGroup = true,
                strSignRegexInfo = "<title>",
                AlRegexList = alRegex,
                blLoop = true,
                blFlag = true,
                strFlagName = "flag",
                blKey = true,
                strGetIndex = "1",
                strTagContent = "content"
            };

            Assert.Equal("title", GetField(rule, "strRegexCurName_p"));
            Assert.Equal(true, GetField(rule, "blRegexGroup_p"));
            Assert.Equal("<title>", GetField(rule, "strSignRegexInfo_p"));
            Assert.Same(alRegex, GetField(rule, "AlRegexList_p"));
            Assert.Equal(true, GetField(rule, "blLoop_p"));
            Assert.Equal(true, GetField(rule, "blFlag_p"));
            Assert.Equal("flag", GetField(rule, "strFlagName_p"));
            Assert.Equal(true, GetField(rule, "blKey_p"));
            Assert.Equal("1", GetField(rule, "strGetIndex_p"));
            Assert.Equal("content", GetField(rule, "strTagContent_p"));
        }

        [Fact]
        public void HttpBase_RunsItsSetupAndKeepsWhatItIsGiven()
        {
            var cookies = new CookieCollection();
            var http = new HttpBase();
            http.set_Domain("localhost");
            http.set_objCookieCollection(cookies);
            http.set_strLocation("http://localhost/home");
            http.set_blCookieLess(true);
            http.set_blCookieVersion1(true);
            http.set_curResponseEncode(Encoding.UTF8);

            // The expected path depends on where the test runner loads the assembly, not on a
            // fixed folder.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpErr.log"), GetField(http, "strErrPath"));
            Assert.Equal("localhost", GetField(http, "strDomain_p"));
            Assert.Same(cookies, GetField(http, "ck_p"));
            Assert.Equal("http://localhost/home", GetField(http, "Location_p"));
            // true is not the default value of a bool, so this check can catch a setter that
            // stores nothing.
            Assert.Equal(true, GetField(http, "CookieLess_p"));
            Assert.Equal(true, GetField(http, "CookieVersion1_p"));
            Assert.Same(Encoding.UTF8, GetField(http, "curResponseEncode_p"));
        }

        [Fact]
        public void RegexBase_RunsItsSetup()
        {
            // Nothing is set before the read, so this passes only if construction itself sets
            // strErrRegexPath.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegexErr.log"), GetField(new RegexBase(), "strErrRegexPath"));
        }
    }
}
