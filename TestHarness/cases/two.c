// counts down to zero
while (n > 0)
    n = n - 1;
