// Stand-in for the label printer (a device): each label is appended as one line of its fields,
// tab-separated, to <template>.txt in the program folder.
using System;
using System.IO;

namespace AutoScale.BarcodePrint
{
    public class Printer
    {
        private readonly string template;

        public Printer(string template)
        {
            this.template = template;
        }

        public void PrintBarcode(string barcode, string workOrderNo, string batch, string formulaName, string formulaNo,
            string productNo, string batchWeight, string weighingTime, string materials)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template + ".txt"),
                string.Join("\t", barcode, workOrderNo, batch, formulaName, formulaNo, productNo, batchWeight, weighingTime, materials) + Environment.NewLine);
        }
    }
}
