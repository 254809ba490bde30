/*
 * Scales a stream's image to exactly the given size, ignoring aspect ratio; the returned copy no
 * longer needs the stream.
 */
using System.Drawing;
using System.IO;

namespace ObroMex.Arquivo
{
    public class HelperImage
    {
        /// <summary>A miniatura da imagem no tamanho pedido.</summary>
        public Image GetThumbnail(Stream imagem, int largura, int altura)
        {
            using (Image original = Image.FromStream(imagem))
            {
                return new Bitmap(original, largura, altura);
            }
        }
    }
}
