/*
 * Shapes of a province record and of the options object holding an array of them. Property names
 * keep their lower-case, underscore form.
 */
namespace IxreFen.Options
{
    public class Province
    {
        public int id { get; set; }
        public string name_th { get; set; }
        public string name_en { get; set; }
        public int geography_id { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
        public object deleted_at { get; set; }
    }
    public class ProvinceOptions
    {
        public Province[] Provinces { get; set; }
    }
}
