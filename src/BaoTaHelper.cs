/*
 * Computes request signatures and holds the action paths used to call the panel's HTTP interface.
 * GetSign hashes the token with GetMd5Hash, puts the request time in front of that hash and hashes
 * the result again, so both hashes share one lowercase hex format. Urls is a single dictionary
 * created once in a static initializer and exposed through a getter-only property; it maps short
 * action names to relative paths that carry their query strings. Neither member depends on the
 * other, and the class keeps no other state.
 */
using NewLife;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Cysano.BaoTa
{
    public static class BaoTaHelper
    {
        /// <summary>
        /// 生成MD5
        /// </summary>
        public static String GetMd5Hash(String input)
        {
            // Null, empty or whitespace-only input yields an empty string rather than the hash of
            // the text, so GetSign with a blank token hashes just the time digits, for example
            // "123" alone. Characters outside ASCII are replaced by '?' when encoded, so different
            // non-ASCII inputs of the same length can hash alike.
            if (input.IsNullOrWhiteSpace()) { return String.Empty; }

            // Create a new instance of the MD5 object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // Each of the 16 MD5 bytes becomes two lowercase hex digits, giving a 32-character
                // string; byte 10 gives "0a", never "a" or "A".
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }


        /// <summary>
        /// Builds the signature as md5(requestTime followed by md5(token)), the time written in
        /// decimal digits with no separator; for requestTime 123 the outer input is "123" followed
        /// by the token's 32-character hex hash. Any change to the hex case or the order of the two
        /// parts changes the signature.
        /// </summary>
        public static string GetSign(long requestTime, string token)
        {
            return GetMd5Hash(requestTime + GetMd5Hash(token));
        }

        /// <summary>
        /// Keys use the default case-sensitive string comparer, so lookups must match the exact
        /// spelling, including the lowercase "download", "deployment" and "getcertlist". Most
        /// values are paths with an action query; the "download" entry ends at "filename=" with no
        /// value, and indexing with a missing key throws KeyNotFoundException.
        /// </summary>
        public static IDictionary<String, String> Urls { get; } = new Dictionary<string, string>(){
         {"GetSystemTotal","/system?action=GetSystemTotal" },
         {"GetDiskInfo","/system?action=GetDiskInfo" },
         {"GetNetWork","/system?action=GetNetWork" },
         {"GetTaskCount","/ajax?action=GetTaskCount" },
         {"UpdatePanel","/ajax?action=UpdatePanel" },

         //网站
         {"Websites","/data?action=getData&table=sites" },
         {"Webtypes","/site?action=get_site_types" },
         //GetPHPVersion
         {"GetPHPVersion","/site?action=GetPHPVersion" },
         {"GetSitePHPVersion","/site?action=GetSitePHPVersion" },
         {"SetPHPVersion","/site?action=SetPHPVersion" },
         {"SetHasPwd","/site?action=SetHasPwd" },
         {"CloseHasPwd","/site?action=CloseHasPwd" },
         {"GetDirUserINI","/site?action=GetDirUserINI" },
         {"WebAddSite","/site?action=AddSite" },
         {"WebDeleteSite","/site?action=DeleteSite" },
         {"WebSiteStop","/site?action=SiteStop" },
         {"WebSiteStart","/site?action=SiteStart" },
         {"WebSetEdate","/site?action=SetEdate" },
         {"WebSetPs","/data?action=setPs&table=sites" },
         //备份
         {"WebBackupList","/data?action=getData&table=backup" },
         {"WebToBackup","/site?action=ToBackup" },
         {"WebDelBackup","/site?action=DelBackup" },
         //域名
         {"WebDoaminList","/data?action=getData&table=domain" },
         {"GetDirBinding","/site?action=GetDirBinding" },
         {"AddDirBinding","/site?action=AddDirBinding" },
         {"DelDirBinding","/site?action=DelDirBinding" },
         {"GetDirRewrite","/site?action=GetDirRewrite" },
         {"WebAddDomain","/site?action=AddDomain" },
         {"WebDelDomain","/site?action=DelDomain" },

         //网站SSL
         {"GetSiteLogs","/site?action=GetSiteLogs" },
         {"GetSecurity","/site?action=GetSecurity" },
         {"SetSecurity","/site?action=SetSecurity" },
         {"GetSSL","/site?action=GetSSL" },
         {"HttpToHttps","/site?action=HttpToHttps" },
         {"CloseToHttps","/site?action=CloseToHttps" },
         {"SetSSL","/site?action=SetSSL" },
         {"CloseSSLConf","/site?action=CloseSSLConf" },
         {"WebGetIndex","/site?action=GetIndex" },
         {"WebSetIndex","/site?action=SetIndex" },
         {"GetLimitNet","/site?action=GetLimitNet" },
         {"SetLimitNet","/site?action=SetLimitNet" },
         {"CloseLimitNet","/site?action=CloseLimitNet" },
         {"Get301Status","/site?action=Get301Status" },
         {"Set301Status","/site?action=Set301Status" },
         {"GetRewriteList","/site?action=GetRewriteList" },
         //公共
         {"GetFileBody","/files?action=GetFileBody" },
         {"SaveFileBody","/files?action=SaveFileBody" },
         //反向代理
         {"GetProxyList","/site?action=GetProxyList" },
         {"CreateProxy","/site?action=CreateProxy" },
         {"ModifyProxy","/site?action=ModifyProxy" },

         //FTP
         {"WebFtpList","/data?action=getData&table=ftps" },
         {"SetUserPassword","/ftp?action=SetUserPassword" },
         {"SetStatus","/ftp?action=SetStatus" },

         //SQL
         {"WebSqlList","/data?action=getData&table=databases" },
         {"ResDatabasePass","/database?action=ResDatabasePassword" },
         {"SQLToBackup","/database?action=ToBackup" },
         {"SQLDelBackup","/database?action=DelBackup" },

         //下载文件
         {"download","/download?filename=" },
         //部署
         { "deployment", "/plugin?action=a&name=deployment&s=GetList&type=0"},
         {"SetupPackage","/plugin?action=a&name=deployment&s=SetupPackage"},
         {"getcertlist","ssl/cert/get_cert_list"}
        };
    }
}
