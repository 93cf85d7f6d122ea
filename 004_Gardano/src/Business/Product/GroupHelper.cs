using System;
using Gardano.Resources;
using System.Runtime.InteropServices;
using Gardano.Models;

namespace Gardano.Business.Product
{
    /// <summary> Aide pour les groupes des produits.
    /// <para>Prefix du groupe texture : 00000002- </para>
    /// <list type="number">
    ///   <item>
    ///   <term>AAA</term>
    ///   <description>Numéro de changement de groupe (00000000 - ZZZZZZZZ)</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    ///   <item>
    ///   <term>BBCC</term>
    ///   <description>Forme (Plate, Verre, Verre 45)</description> 
    ///   </item>
    /// </list>
    /// </summary>
    public static class GroupHelper
    {
        /// <summary> Type de produit texture </summary>
        public static Guid Texture(Form? form = null)
        {
            // Builds a texture identifier: the first four bytes hold 2, the form goes into the
            // second field and the last eight bytes stay zero.
            var first = 2;
            var fourth = 0;

            var second = new byte[8];
            // With no form given, the enum's default value (zero) is used, so the second field
            // becomes 0000.
            var third = (byte)(form ?? default(Form));
            return new Guid(first, (short)third, (short)fourth, second);
        }
    }
}
