/*
 * Checks that a Case read from server JSON maps its renamed fields and reads epoch-millisecond
 * dates whether they arrive as a number or as a string. It then writes the Case back out and
 * checks that the same millisecond number returns, that a null date stays an explicit null, and
 * that isSelected is not written at all.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using Xunit;

namespace PostOp.Tests.Shared
{
    public class ModelJsonTests
    {
        [Fact]
        public void ACaseReadsServerDatesAsEpochMillisecondsAndWritesThemBack()
        {
            // 2020-03-05 00:00 UTC
            var json = "{\"id\":7,\"patientName\":\"张三\",\"phone\":\"13800000000\",\"sex\":1," +
                       "\"operationDate\":1583366400000,\"admissionDate\":\"1583366400000\",\"dischargeDate\":null}";

            var @case = JsonConvert.DeserializeObject<Case>(json);

            Assert.Equal(7, @case.Id);
            Assert.Equal("13800000000", @case.PatientMobile);
            // Per this assertion, the server's sex value 1 maps to SexType.Female.
            Assert.Equal(SexType.Female, @case.PatientSex);
            Assert.Equal(new DateTime(2020, 3, 5, 0, 0, 0, DateTimeKind.Utc), @case.OperationDate.Value.ToUniversalTime());
            // admissionDate arrives as a quoted string, yet it must parse to the same instant as
            // the numeric operationDate.
            Assert.Equal(@case.OperationDate, @case.AdmissionDate);
            Assert.Null(@case.DischargeDate);

            var back = JObject.Parse(JsonConvert.SerializeObject(@case));
            Assert.Equal(1583366400000L, (long)back["operationDate"]);
            Assert.Equal(JTokenType.Null, back["dischargeDate"].Type);
            Assert.Null(back["isSelected"]);
        }
    }
}
