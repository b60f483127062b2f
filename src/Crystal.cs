// A crystal in the level; the counter tracks it by reference.
public class Crystal { }
