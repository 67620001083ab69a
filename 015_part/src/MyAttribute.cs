/*
 * Custom attribute holding an integer level, set by its constructor and read through Level.
 */
using System;

public class MyAttribute : Attribute {
    private int level;
    public MyAttribute(int level_) {
        level = level_;
    }
    public int Level { get { return level; } }
}
