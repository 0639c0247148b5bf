/*
 * Stand-in for grade.dll's IsModelDoubleGraded (the AccuMark grading engine, part of the CAD system):
 * a plain stand-in that grades nothing, so no model is double graded.
 */
int IsModelDoubleGraded(const char *device, const char *area, const char *name)
{
    (void)device;
    (void)area;
    (void)name;
    return 0;
}
