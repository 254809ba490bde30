// Stand-in for the Renleren report server (not reachable here): the report at the URL's path, exported in the format
// exportNow names (BLL.Service.ElleRexDocumento.Renleren, by HTTP GET). Nothing is queried: the report's records are
// the parameter values the URL carried, as a PDF under the report's name (exportNow=PDF) or CSV lines (exportNow=CSV,
// empty without parameters), with its file name.
using System;
using System.IO;
using System.Linq;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Renleren
{
    public class Relatorio : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            var nome = Path.GetFileName(contexto.Request.Path.TrimEnd('/'));
            var parametros = contexto.Request.QueryString.AllKeys.Where(k => k != null && k != "exportNow")
                .Select(k => k.TrimStart('_') + " = " + contexto.Request.QueryString[k]).ToList();
            var formato = (contexto.Request.QueryString["exportNow"] ?? "").ToUpperInvariant();
            if (formato == "CSV")
            {
                contexto.Response.ContentType = "text/csv";
                contexto.Response.Write(string.Concat(parametros.Select(p => p + "\r\n")));
            }
            else if (formato == "PDF")
            {
                var pdf = new MemoryStream();
                var documento = new Document();
                PdfWriter.GetInstance(documento, pdf);
                documento.Open();
                documento.Add(new Paragraph("Relatório: " + nome));
                foreach (var parametro in parametros)
                    documento.Add(new Paragraph(parametro));
                documento.Close();
                contexto.Response.ContentType = "application/pdf";
                contexto.Response.BinaryWrite(pdf.ToArray());
            }
            else
            {
                contexto.Response.StatusCode = 400;
                contexto.Response.Write("Formato de exportação não suportado: " + formato);
                return;
            }
            contexto.Response.AddHeader("Content-Disposition", "attachment; filename=" + nome + "." + formato.ToLowerInvariant());
        }
    }
}
