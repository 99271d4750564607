/*
 * Plain data holder with no behaviour: public fields for an int, one PointList, an array of
 * PointLists, an ArrayList, four doubles and a two-dimensional byte grid, with each point kept as
 * X and Y doubles.
 */
namespace BuildLandBusiness
{
    public class CalcBlock
    {
        public int jdField_int = 0;

        public PointList jdField_else;

        public PointList[] jdField_for;

        public System.Collections.ArrayList jdField_new;
        public double jdField_do;

        public double jdField_char;

        public double jdField_if;

        public double jdField_case;

        public byte[,] jdField_try;

        protected int a;


        public class PointList
        {
            public PointDb[] points;
        }

        public class PointDb
        {
            public double X;

            public double Y;
        }
    }
}
