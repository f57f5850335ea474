# 示例规则：逐行打印参数，最后一行输出 0 表示执行成功
import sys

for arg in sys.argv[1:]:
    print(arg)
print(0)
