/*
 * Checks num_convert's capital numerals. A run of inner zeros becomes one 零 (1000500 gives
 * 壹佰萬零伍佰), trailing zeros are dropped (120000 gives 壹拾貳萬), and 0 alone gives 零.
 */
using CRM.BaseClass;
using Xunit;

namespace temple.Tests
{
    public class NumConvertTests
    {
        [Theory]
        [InlineData(0, "零")]
        [InlineData(10, "壹拾")]
        [InlineData(105, "壹佰零伍")]
        [InlineData(1234, "壹仟貳佰參拾肆")]
        [InlineData(10005, "壹萬零伍")]
        [InlineData(120000, "壹拾貳萬")]
        [InlineData(100000000, "壹億")]
        [InlineData(1000500, "壹佰萬零伍佰")]
        [InlineData(10250, "壹萬零貳佰伍拾")]
        public void Capital_numerals_keep_one_zero_inside_and_none_at_the_end(long num, string text)
        {
            Assert.Equal(text, new BaseOperate().num_convert(num));
        }
    }
}
