/* a comment
   over two lines */
x = y * 2;
