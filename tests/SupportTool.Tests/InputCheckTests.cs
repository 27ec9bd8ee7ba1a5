using System.Net;
using SupportTool.Commons;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Input rules (ErrChkCommon) with the shipped InputItemStyle.XML.</summary>
    [Collection("Program")]
    public class InputCheckTests
    {
        private readonly ErrChkCommon m_Chk = new ErrChkCommon();
        public InputCheckTests(ProgramFixture fx) { var loaded = fx.MainForm; }

        [Fact]
        public void Ipv4AddressMustHaveValidOctetsAUsableFirstOctetAndNotBeReserved()
        {
            Assert.True(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "192.168.1.10"));
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "192.168.1.256"));
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "0.1.2.3"));
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "224.0.0.1"));
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "127.0.0.1"));
        }

        [Fact]
        public void NetworkAndBroadcastAddressesAreNotHostAddresses()
        {
            var mask = IPAddress.Parse("255.255.255.0");
            Assert.True(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.0"), mask));
            Assert.True(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.255"), mask));
            Assert.False(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.10"), mask));
            Assert.True(m_Chk.IsInSameSubnet(IPAddress.Parse("192.168.1.10"), IPAddress.Parse("192.168.1.200"), mask));
            Assert.False(m_Chk.IsInSameSubnet(IPAddress.Parse("192.168.1.10"), IPAddress.Parse("192.168.2.10"), mask));
        }

        [Fact]
        public void NumbersMustLieInTheirRange()
        {
            // SI_USR_SOUND_SET_NO: MININPUT 1, MAXINPUT 100, digits only.
            Assert.True(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "1"));
            Assert.True(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "100"));
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "0"));
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "101"));
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "1a"));
        }

        [Fact]
        public void TextsMustFitTheirLengthAndRequiredItemsMustBeFilled()
        {
            // BI_DEVICE_NAME: at most 24, required; BI_NODE_NO: 3 to 5 digits.
            Assert.True(m_Chk.IsInputItem("BI_DEVICE_NAME", new string('a', 24)));
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", new string('a', 25)));
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", ""));
            Assert.False(m_Chk.IsInputItem("BI_NODE_NO", "12"));
            Assert.True(m_Chk.IsInputItem("BI_NODE_NO", "12345"));
            Assert.False(m_Chk.IsInputItem("BI_NODE_NO", "123456"));
        }

        [Fact]
        public void TextsThatWouldBreakTheFileSeparatorsAreRefused()
        {
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", "a&&&b"));
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", "&ab"));
            Assert.Equal(MessageCommon.MsgComErrSeparatorData, m_Chk.IsUnjustString("a&&&b"));
            Assert.Equal(MessageCommon.MsgComErrNewlineConvertCode, m_Chk.IsUnjustString("a#&#b"));
            Assert.Equal(string.Empty, m_Chk.IsUnjustString("a&b"));
        }
    }
}
