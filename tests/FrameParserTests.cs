/*
 * Feeds raw bytes into cRS232's receive ring and checks how CMD_MessageFromDevice assembles,
 * accepts or drops frames. xUnit creates a fresh instance for each test, so the constructor's
 * RS232_INIT resets the shared static ring first.
 */
using System.Linq;
using nRS232;
using Xunit;

namespace ZALBETEC.Tests
{
    /// <summary>
    /// cRS232's frame parser, fed through its receive ring as the receive thread fills it.
    /// </summary>
    public class FrameParserTests
    {
        static void Feed(params byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                // Writes at Head and wraps it at MaxBuffer, as the receive thread does.
                cRS232.BUF[cRS232.Head++] = b;
                cRS232.Head %= cRS232.MaxBuffer;
            }
        }

        public FrameParserTests() => cRS232.RS232_INIT();

        [Fact]
        public void A_frame_split_across_reads_after_stray_bytes_completes_on_the_second_read()
        {
            // The two bytes before 0x02 are skipped, and the frame stops inside its length field,
            // so the first call returns false.
            Feed(0x55, 0xAA, 0x02, 0x21, 0x03);
            Assert.False(cRS232.CMD_MessageFromDevice());

            Feed(0x00, 0x01, 0x21, 0x11, 0xA8);
            Assert.True(cRS232.CMD_MessageFromDevice());
            // These are the same bytes the comm log shows as the heater query reply.
            Assert.Equal(new byte[] { 0x02, 0x21, 0x03, 0x00, 0x01, 0x21, 0x11, 0xA8 }, cRS232.CMD_RxBuf.Take(8));
        }

        [Fact]
        public void A_zero_length_frame_goes_straight_to_its_checksum()
        {
            Feed(0x02, 0x01, 0x00, 0x00, 0xFE);
            Assert.True(cRS232.CMD_MessageFromDevice());
            Assert.Equal(0x01, cRS232.CMD_RxBuf[1]);
        }

        [Fact]
        public void A_bad_checksum_drops_the_frame_and_what_follows_it()
        {
            int errors = cRS232.ErrorCount;
            // Head equal to Tail afterwards means the ring was emptied, taking the valid frame
            // queued behind the bad one with it.
            Feed(0x02, 0x10, 0x00, 0x00, 0xEE, 0x02, 0x01, 0x00, 0x00, 0xFE);
            Assert.False(cRS232.CMD_MessageFromDevice());
            Assert.Equal(errors + 1, cRS232.ErrorCount);
            Assert.Equal(cRS232.Head, cRS232.Tail);
        }

        [Fact]
        public void A_size_too_large_for_the_buffer_is_rejected()
        {
            Feed(0x02, 0x43, 0xFB, 0x0F);       // 4091 data bytes
            Assert.False(cRS232.CMD_MessageFromDevice());
            Assert.Equal(0, cRS232.CMD_RX_STATE);
        }
    }
}
