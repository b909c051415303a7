using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxreFen.References
{
    public static class Soles
    {
        public static List<SoleItem> SoleList;

        static Soles()
        {
            var soles = new List<SoleItem>();
            CollectionsMarshal.SetCount(soles, 9);
            var span = CollectionsMarshal.AsSpan(soles);
            int i = 0;
            span[i] = new()
            {
                Rank = "Low",
                Charactor = "หมุดตะปู",
                ImageFile = "/images/soles/nail.png",
                Headline = "หมุดตะปูอู้หู้เป็นรูเลย",
                SubHeadline = "ความใจดีต่อตนเองอยู่ขั้นเริ่มต้น <br /> ได้เวลาต้องเติม!",
                Detail = "โว้ยเจ็บ! แต่เจ็บจากตะปู <br /> ยังดีกว่าเจ็บเพราะทิ่มตัวเองซ้ำๆ <br /> ด้วยคำตำหนิเดิมๆ อย่าทิ้งตัวเอง <br /> ให้ทรมานนานเกิน ทำแผลให้ไว!!",
            };
            i++;
            span[i] = new()
            {
                Rank = "Low",
                Charactor = "เศษแก้ว",
                ImageFile = "/images/soles/glass-shard.png",
                Headline = "เศษแก้วบาดใจ",
                SubHeadline = "ความใจดีต่อตนเองอยู่ขั้นเริ่มต้น <br /> ได้เวลาต้องเติม!",
                Detail = "แก้วแหลมๆ คมๆ อาจดูน่าหวั่นใจ <br /> แต่รุ่นใหญ่ใจต้องนิ่ง! <br /> ค่อยๆ ดึงออกก็จะไม่บาดมืออีกต่อ <br /> ดีลกับเรื่องที่ทำให้ใจเจ็บก็ค่อยเป็นค่อยไป <br /> ไม่ต้องรีบ",
            };
            i++;
            span[i] = new()
            {
                Rank = "Low",
                Charactor = "กรวดหิน",
                ImageFile = "/images/soles/gravel.png",
                Headline = "กรวดหินกรุบกรับ",
                SubHeadline = "ความใจดีต่อตนเองอยู่ขั้นเริ่มต้น <br /> ได้เวลาต้องเติม!",
                Detail = "ก้อนเล็กแค่ไหนมาติดก็ทำให้ทรงตัวไม่ดีได้ <br /> แต่มันก็อยู่กับเราแค่ชั่วคราว <br /> เหมือนอุปสรรคอื่นๆ ได้จังหวะค่อยเขี่ยออก <br /> ชีวิตไม่ได้ถูกบล็อก!",
            };
            i++;
            span[i] = new()
            {
                Rank = "Medium",
                Charactor = "หมากฝรั่ง",
                ImageFile = "/images/soles/gum.png",
                Headline = "หมากฝรั่งตึ๋งหนืดดด",
                SubHeadline = "ความใจดีต่อตัวเองอยู่ขั้นกลาง <br /> ถ้าเติมเข้าไปอีกสักหน่อยก็เยี่ยมเลย! ",
                Detail = "หมากฝรั่งหรืออุปสรรคอะไร <br /> ก็ไม่ทรงพลังพอจะรั้งเราไว้ถาวร <br /> ปรับเป็นโหมดสโลว์ดาวน์ <br /> แต่ไม่สนใจมันจนต้องหยุด <br /> เดี๋ยวก็ผ่านไปได้ในที่สุดด",
            };
            i++;
            span[i] = new()
            {
                Rank = "Medium",
                Charactor = "ดินโคลน",
                ImageFile = "/images/soles/mud.png",
                Headline = "ดินโคลนเหนียวหนึบ",
                SubHeadline = "ความใจดีต่อตัวเองอยู่ขั้นกลาง <br /> ถ้าเติมเข้าไปอีกสักหน่อยก็เยี่ยมเลย! ",
                Detail = "หมดกันรองเท้าที่เพิ่งซัก! <br /> แต่อะไรจะเกิดก็เกิดไม่มีใครจงใจให้ตัวเองพลาด <br /> ฮึบก้าวออกจากพื้น <br /> แฉะแล้วหาอะไรแคะเอาโคลนออก <br /> ไถขอบฟุตบาทหน่อยก็เฟี้ยวเลย",
            };
            i++;
            span[i] = new()
            {
                Rank = "Medium",
                Charactor = "เปลือกกล้วย",
                ImageFile = "/images/soles/banana-peel.png",
                Headline = "เปลือกกล้วยขี้แกล้ง",
                SubHeadline = "ความใจดีต่อตัวเองอยู่ขั้นกลาง <br /> ถ้าเติมเข้าไปอีกสักหน่อยก็เยี่ยมเลย! ",
                Detail = "ไม่ทันไรก็ได้ลื่นพรืด! <br /> แต่ดีที่ล้มก็ไม่เจ็บหนัก <br /> ช็อตน่าอายมันเกิดกับทุกคนอยู่แล้ว <br /> หัวเราะให้เรื่องไม่เป็นใจไปชิลล์ๆแล้วก้าวต่อ <br /> จะล้มอีกก็ไม่เป็นไร",
            };
            i++;
            span[i] = new()
            {
                Rank = "High",
                Charactor = "สติกเกอร์เรนโบว์",
                ImageFile = "/images/soles/rainbow.png",
                Headline = "สติกเกอร์เรนโบว์สีสด",
                SubHeadline = "พบความใจดีต่อตนเองอยู่ในระดับสูง! ",
                Detail = "ดูเด่นหรือต่างไปไม่ได้แปลว่าประหลาด <br /> สิ่งที่ใช่ของแต่ละคนมัน <br /> <strong>#พอดีไม่เหมือนกัน</strong> <br /> อยู่ละเลยไม่เอาคอมเมนต์ใครมาแบกให้หนัก ยืดอกภูมิใจ ยิ้มให้ตัวเองก็พอ :)",
            };
            i++;
            span[i] = new()
            {
                Rank = "High",
                Charactor = "หญ้า",
                ImageFile = "/images/soles/grass.png",
                Headline = "น้อนหญ้าสายชิลล์",
                SubHeadline = "พบความใจดีต่อตนเองอยู่ในระดับสูง! ",
                Detail = "หญ้าติดรองเท้าบ่งบอกว่าชอบผจญภัย <br /> และออกไปเรียนรู้สิ่งใหม่ๆ <br /> แถมยังมองหาที่ชาร์จพลังเจอเสมอ <br /> ทั้งในตัวเองและโลกข้างนอก :)",
            };
            i++;
            span[i] = new()
            {
                Rank = "High",
                Charactor = "ไอศครีม",
                ImageFile = "/images/soles/icecream.png",
                Headline = "ไอศครีมละลายเก่ง",
                SubHeadline = "พบความใจดีต่อตนเองอยู่ในระดับสูง! ",
                Detail = "กินเพลินจนเลอะรองเท้า <br /> แปลว่ากำลังจอยกับปัจจุบัน <br /> ไม่เครียดกับอะไรเล็กน้อยให้หนักหัว <br /> ไม่ต้องเกร็งจะพลาดจนกลัว <br /> มวลแบบนี้กำลังสบาย :)",
            };
            i++;

            SoleList = soles;
        }
    }
}
