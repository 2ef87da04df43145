/*
 * Serializable background settings for a node matched by name or tag: type, brushes, image bytes
 * and stock template.
 */
using System;
using ZenviZo.Hierarchy;

namespace Unifo
{
    [Serializable]
    public class HNode
    {
        public string NameOrTag;
        
        public BackgroundType BGType;
        public HBrush BGBrush;
        public HBrush BGBrush4Tag;
        public byte[] BGImage;
        public BackgroundTemplate BGStock;



    }

   

   
}
