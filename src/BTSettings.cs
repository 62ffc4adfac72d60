/*
 * Holds the panel address and key as a NewLife configuration class bound under the name BT, with
 * the instance obtained through its Config<BTSettings> base.
 */
using System;
using System.ComponentModel;
using NewLife.Configuration;

namespace Cysano.BaoTa
{
    [DisplayName("宝塔参数配置")]
    [Config("BT")]
    public class BTSettings : Config<BTSettings>
    {
        #region 属性
        /// <summary>
        /// 宝塔面板的URL
        /// </summary>
        [Description("宝塔面板地址")]
        public String BtPanel { get; set; }

        [Description("宝塔面板密钥")]
        public String BtKey { get; set; }
        #endregion
    }
}
