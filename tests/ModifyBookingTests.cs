// Modifying a booking (DorveLin.44.cs: isPNRModifiable, then ITSBGW.InsertBooking with an Update
// ticket, which sends spModifyTicket) against the SQL Server stand-in; the change is read back
// by the PNR lookup that loads a booking for modification (DoBooking).
using System;
using System.Data;
using GarlaNex;
using TelsaRio.Class.PROP;
using Xunit;
using static Tests.GatewayTests;
using ITSBGW = GalveVex.BusAgentGateway;

namespace Tests
{
    [Collection("database")]
    public class ModifyBookingTests
    {
        public ModifyBookingTests() { Session(); }

        [Fact]
        public void ModifiedBooking_KeepsItsPnrWithTheNewSeatsAndIsRefusedCloseToDeparture()
        {
            DateTime date = DateTime.Today.AddDays(49);
            int pnr = Book(date, "7", "8");
            int minutes;
            Assert.True(ITSBGW.HaveRightForMODIFYBFMin(Company, pnr, Agent, CompanyAgent, out minutes));

            DataRow loaded = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent).Rows[0];
            PROP_SaveTicket change = NewTicket(date, "9");
            change.TranType = AppShared.TransactionType.Update;
            change.JM_PNRNO = pnr;
            change.ABI_TicketNo = AppShared.SafeString(loaded["ABI_AgentTicketNo"]);
            change.JM_ModifyBy = BranchUser;
            change.JM_PassengerName = "Anil K Desai";
            Assert.Equal(pnr.ToString(), ITSBGW.InsertBooking(change));

            DataTable rows = ITSBGW.FetchAllBookingDataByPNRNO(pnr, Agent);
            Assert.Equal(new[] { "9" }, Column(rows, "SM_SeatName"));
            Assert.Equal("Anil K Desai", rows.Rows[0]["JM_PassengerName"]);
            Assert.Equal(1, AppShared.ConvertToInt32(rows.Rows[0]["JM_TotalPassengers"]));

            DateTime departure = DateTime.Now.AddMinutes(30);   // the agent may modify up to 60 minutes before
            PROP_SaveTicket late = NewTicket(departure.Date, "5");
            late.RT_RouteTimeID = 402;
            late.JM_JourneyStartTime = late.JM_JourneyCityTime = departure.ToString("HH:mm");
            Assert.False(ITSBGW.HaveRightForMODIFYBFMin(Company, Book(late), Agent, CompanyAgent, out minutes));
            Assert.Equal(60, minutes);
        }
    }
}
