using System;
using gFunction;
using MyTrans2013;
using Xunit;

namespace IxroTia.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void StandInReadsTheEncodersFieldsBack()
        {
            using (Device device = new Device(21001))
            {
                Trade trade = new Trade();
                ToSocket socket = new ToSocket();
                Assert.True(socket.csjConnectSocket("127.0.0.1", device.Port));
                byte[] points = new byte[32];
                for (int i = 0; i < 32; i++) points[i] = (byte)(0x10 + i);
                byte[] data = null;
                Assert.Equal("0533", trade.Decoder(socket.csjSendTrans(21001, trade.Encoder(21001, 5, 0, points), 3), 21001, ref data));
                Assert.Equal(points, ToArray(socket.csjSendTrans(21001, trade.Encoder(21001, 6, 0, null), 3), 21001));
                trade.Decoder(socket.csjSendTrans(21001, trade.Encoder(21001, 0x23, 0x1234567, null), 3), 21001, ref data);
                Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67 }, ToArray(socket.csjSendTrans(21001, trade.Encoder(21001, 0x3E, 0, null), 3), 21001));
                socket.csjDisConnectSocket();
                Assert.Contains("code 0x23 slot 0: 0x01234567", device.State());
            }
        }

        static byte[] ToArray(byte[] reply, int terminal)
        {
            byte[] data = null;
            new Trade().Decoder(reply, terminal, ref data);
            return data;
        }

        [Fact]
        public void DecoderRefusesACorruptOrStrangeFrame()
        {
            Trade trade = new Trade();
            byte[] frame = trade.Encoder(21001, 0x31, 0, new byte[] { 5, 0x33 });
            byte[] data = null;
            Assert.Equal("0533", trade.Decoder(frame, 21001, ref data));

            frame[14] ^= 1;
            data = new byte[0];
            Assert.NotEqual("0433", trade.Decoder(frame, 21001, ref data));
            Assert.Null(data);

            frame[14] ^= 1;
            data = new byte[0];
            trade.Decoder(frame, 22001, ref data);
            Assert.Null(data);
            trade.Decoder(null, 21001, ref data);
            Assert.Null(data);
        }

        [Fact]
        public void String2ByteReadsHexTextAndMakesBcd()
        {
            Trade trade = new Trade();
            Assert.Equal(0x12, trade.String2Byte("12"));
            Assert.Equal(0xFF, trade.String2Byte("FF"));
            Assert.Equal(0x13, trade.String2Byte(13));
            Assert.Equal(0x59, trade.String2Byte(59));
        }
    }
}
