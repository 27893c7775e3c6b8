/*
 * Sends repair records through js_report.report to the reporting service and parses the JSON it
 * returns. One test checks that the answer echoes the record's Id and plate number and counts its
 * part and work lines; the other checks that a wrong password yields an error object without an
 * Id.
 */
using System.Collections.Generic;
using Common;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// js_report against the reporting service stand-in, which tests/run.sh starts.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Only the password varies between tests; report01 is the one the service accepts.
        /// </summary>
        static HeadInfo Head(string password)
        {
            return new HeadInfo { wxcid = "W001", requestUser = "shop01", requestPassword = password };
        }

        [Fact]
        public void report_sends_the_record_with_its_part_and_work_lines()
        {
            BodyInfo body = new BodyInfo
            {
                Id = "R1",
                PlateNumber = "京A12345",
                beijian = new List<BeijianInfo> { new BeijianInfo { PartName = "机油" }, new BeijianInfo { PartName = "机油滤清器" } },
                renwuxiulineirong = new List<RenwuxiulineirongInformation> { new RenwuxiulineirongInformation { WorkItemName = "更换机油" } }
            };
            JObject answer = JObject.Parse(new js_report().report(Head("report01"), body));
            Assert.Equal("R1", (string)answer["Id"]);
            Assert.Equal("京A12345", (string)answer["PlateNumber"]);
            // The answer gives counts in place of the lists: two parts and one work item.
            Assert.Equal(2, (int)answer["beijian"]);
            Assert.Equal(1, (int)answer["renwuxiulineirong"]);
        }

        [Fact]
        public void report_gives_the_refusal_of_a_wrong_password()
        {
            JObject answer = JObject.Parse(new js_report().report(Head("wrong"), new BodyInfo { Id = "R1" }));
            Assert.NotNull(answer["error"]);
            // A refused request returns an error field and none of the record's fields.
            Assert.Null(answer["Id"]);
        }
    }
}
