/*
 * Checks how one job read from an IZAPI jobs answer derives its shown values, and where the
 * scoring colour changes from green to orange to red.
 */
using MelmeRia.Classes;
using MelmeRia.Forms;
using Newtonsoft.Json;
using System.Drawing;
using Xunit;

namespace MelmeRia.Tests
{
    public class JobIZAPITests
    {
        private static JobIZAPI Job(string fields)
        {
            // Wraps the given JSON members in a one-job answer with version "1", so each test
            // writes only the fields it needs.
            return JsonConvert.DeserializeObject<IZAPI>("{\"version\":\"1\",\"jobs\":[{" + fields + "}]}").jobs[0];
        }

        [Fact]
        public void TotalTime_RunsFromCreationToLastMeasurement_WithoutDays()
        {
            JobIZAPI job = Job("\"creation_date\":\"2026-11-01T10:00:00\",\"production_start_date\":\"2026-11-01T10:30:00\",\"last_measurement_date\":\"2026-11-02T12:45:30\"");

            job.SetTotalTime();

            // Creation 10:00:00 to last measurement 12:45:30 on the next day is 26:45:30; the
            // whole day is dropped, giving 02:45:30, and the production start plays no part.
            Assert.Equal("02:45:30", job.TotalTime);
        }

        [Fact]
        public void SignatureSideAndScoringOverall()
        {
            JobIZAPI job = Job("\"sheet_number\":3,\"sheet_side\":\"front\",\"scoring\":{\"overall\":87}");
            JobIZAPI unscored = Job("\"sheet_number\":1");

            Assert.Equal("3 front", job.signature_side);
            Assert.Equal("87", job.scoringOverall);
            // A job without scoring reads as "0" rather than empty.
            Assert.Equal("0", unscored.scoringOverall);
        }

        [Fact]
        public void GetColor4Scoring_GreenFromSuccessOver_RedBelowErrorBelow_OrangeBetween()
        {
            // Both bounds count upward: 85 against a success bound of 85 is green, and 60 against
            // an error bound of 60 is still orange.
            Assert.Equal(Color.Green, Tools.GetColor4Scoring(85, 85, 60));
            Assert.Equal(Color.Orange, Tools.GetColor4Scoring(84, 85, 60));
            Assert.Equal(Color.Orange, Tools.GetColor4Scoring(60, 85, 60));
            Assert.Equal(Color.Red, Tools.GetColor4Scoring(59, 85, 60));
        }
    }
}
