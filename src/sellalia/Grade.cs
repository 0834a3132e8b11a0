namespace sellalia
{
    /// <summary>
    /// A player's grade as a GradeLevel number: kyu and amateur dan run from 0 (K18) to 26 (D9),
    /// professional dan from 100 (P1); -1 is no grade received yet.
    /// </summary>
    public struct Grade
    {
        public static readonly Grade GradeInvalid = new Grade((int)GradeLevel.UNGRADED);
        public static readonly Grade GradeA9 = new Grade((int)GradeLevel.D9);
        public static readonly Grade GradeP1 = new Grade((int)GradeLevel.P1);
        public static readonly Grade GradeP9 = new Grade((int)GradeLevel.P9);

        public int _grade;

        public Grade(int grade)
        {
            _grade = grade;
        }

        public static bool operator ==(Grade a, Grade b) { return a._grade == b._grade; }
        public static bool operator !=(Grade a, Grade b) { return a._grade != b._grade; }
        public static bool operator >=(Grade a, Grade b) { return a._grade >= b._grade; }
        public static bool operator <=(Grade a, Grade b) { return a._grade <= b._grade; }

        public static explicit operator Grade(int grade) { return new Grade(grade); }
        public static explicit operator int(Grade grade) { return grade._grade; }

        public override bool Equals(object obj) { return obj is Grade && ((Grade)obj)._grade == _grade; }
        public override int GetHashCode() { return _grade; }
    }
}
