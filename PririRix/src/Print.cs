/*
 * Declares an empty Print class and PrintItem. PrintItem holds an integer index and public string
 * fields describing one item.
 */
namespace PririRix
{
    public class Print
    {
        public Print()
        {
        }
        
    }

    public class PrintItem
    {
        public int Idx;
        public string Item_CD;
        public string Item_NM;
        public string Good_Qty;
        public string Lot_No;
        public string BP_NM;
        public string Company_Name;
        public string Barcode;
        public string Item_Lot;
    }
}
