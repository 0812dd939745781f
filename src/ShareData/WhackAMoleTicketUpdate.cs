namespace ShareData
{
    public class WhackAMoleTicketUpdate
    {
        public uint total_ticket_num;
    }
}
